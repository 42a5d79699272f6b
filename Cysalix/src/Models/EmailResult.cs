/*
 * Holds a message number together with an array of order positions, both set once by the
 * constructor.
 */
using Cysalix.Data;

namespace Cysalix.Models
{
    sealed class EmailResult
    {
        public EmailResult(int messageNumber, OrderPosition[] orderPositions)
        {
            MessageNumber = messageNumber;
            OrderPositions = orderPositions;
        }

        public int MessageNumber { get; private set; }
        public OrderPosition[] OrderPositions { get; private set; }
    }
}
