/*
 * Describes one credit account line from a credit report, with its balances, dates and status
 * flags.
 */
using System;

namespace Zenlaria.Shared.Api.Models.Reports
{
   

    public class Tradeline
    {
        /// <summary>
        /// Built on each read, so it changes when these fields change. CreditorName "A",
        /// AccountNumber "123" and PaymentAmount 50.00m give "A-123-50.00", and a null name becomes
        /// empty text.
        /// </summary>
        public string TradelineId => $"{CreditorName}-{AccountNumber}-{PaymentAmount}";
        public string AccountNumber {get;set;}
		public string AccountHistoryRating {get;set;}
		public decimal BalanceAmount { get; set; }
		public string Collateral {get;set;}
		public string CreditorName {get;set;}
		public DateTime? DateClosed {get;set;}
		public DateTime? DateLastPaid {get;set;}
		public DateTime DateOpened {get;set;}
		public string ECOADesignator {get;set;}
		public decimal HighCreditAmount { get; set; }
		public bool IsClosed {get{
				// A DateClosed holding DateTime.MinValue counts as open, the same as null.
				return DateClosed.HasValue && DateClosed.Value != default;
			}}
		public bool IsExcluded {get;set;}
		public decimal PaymentAmount { get; set; }
		public string PaymentFrequency {get;set;}

		public string PortfolioType {get;set;}
        public int PreviousCount { get; set; }
        public string Type {get;set;}
		
    }
}
