/*
 * Describes a number input with a value, fixed bounds and change notification.
 */
using System;

namespace Cysalix.ViewGroupDecorators
{
    interface INumberInputDecorable<TValue>
    {
        TValue Value { get; set; }
        TValue MinValue { get; }
        TValue MaxValue { get;}
        event EventHandler ValueChanged;
    }
}
