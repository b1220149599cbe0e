namespace Zenlaria.Shared.Workflow.Models.DataProviders
{
    /// <summary>
    /// Contains a collection of cards associated with a customer.
    /// </summary>
    public class CustomerCards
    {
        /// <summary>
        /// Defines a "card" associated with a customer.
        /// </summary>
        public class Card
        {
            /// <summary>
            /// Defines the card identifier.
            /// </summary>
            public uint Id { get; set; }

            /// <summary>
            /// Defines the card type identifier.
            /// </summary>
            public uint CardTypeId { get; set; }

            /// <summary>
            /// Defines the holder of the card.
            /// </summary>
            public string? CardHolder { get; set; }

            /// <summary>
            /// Defines the card number (the "last 4" digits of the card number).
            /// </summary>
            public string? CardNumber { get; set; }

            /// <summary>
            /// Defines the "expiration month" of the card.
            /// </summary>
            public ushort ExpireMonth { get; set; }

            /// <summary>
            /// Defines the "expiration year" of the card.
            /// </summary>
            public ushort ExpireYear { get; set; }
        }

        /// <summary>
        /// Defines a collection of <see cref="Card"/>.
        /// </summary>
        public Card[] Cards { get; set; } = new Card[0] { };
    }
}
