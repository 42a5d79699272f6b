/*
 * Lets a fragment report whether its input is valid and signal when that changes.
 */
using System;

namespace Cysalix.Fragments.Work
{
    interface IFragmentValidatable
    {
        bool HasValidInput { get; }
        event EventHandler HasValidInputChanged;
    }
}
