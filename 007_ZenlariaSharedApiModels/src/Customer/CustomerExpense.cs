using System;

namespace Zenlaria.Shared.Api.Models.Customer
{
    /// <summary>
    /// Customer Expense
    /// </summary>
    public class CustomerExpense
    {
        /// <summary>
        /// Unique Identifier of Customer Expense
        /// </summary>
        public uint CustomerExpenseId { get; set; }

        /// <summary>
        /// Expense description
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Option Identifier
        /// </summary>
        public uint OptionId { get; set; }

        /// <summary>
        /// Amount of Expense
        /// </summary>
        public decimal Amount { get; set; }

        /// <summary>
        /// Indicates whether or not Expense item is enabled
        /// </summary>
        public bool IsEnabled { get; set; }

        /// <summary>
        /// Created By user
        /// </summary>
        public uint CreatedBy { get; set; }

        /// <summary>
        /// Date Created
        /// </summary>
        public DateTime DateCreated { get; set; }

        /// <summary>
        /// Modified By user
        /// </summary>
        public uint ModifiedBy { get; set; }

        /// <summary>
        /// Date Modified
        /// </summary>
        public DateTime DateModified { get; set; }
    }
}
