/*
 * Holds one required flag per comment or reason prompt in cash and drawer operations. Every flag
 * defaults to false.
 */
namespace Zenlaria.Shared.Api.Models.System.RequiredFields
{
    public class VariousCommentsAndReasonsRequiredFields
    {
		public bool IsBankWithdrawOrDepositReasonRequired { get; set; }
		public bool IsDrawerOverOrShortCommentRequired { get; set; }
		/// <summary>
		/// Transfer info comment and transfer comment are two distinct flags.
		/// </summary>
		public bool IsDrawerTransferInfoCommentRequired { get; set; }
		public bool IsDrawerTransferCommentRequired { get; set; }
		public bool IsInnerStoreTransferNoteRequired { get; set; }
		public bool IsMiscSalesCommentRequired { get; set; }
		public bool IsPettyCashCommentRequired { get; set; }
	}
}
