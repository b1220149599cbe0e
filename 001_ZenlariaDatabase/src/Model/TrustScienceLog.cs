/*
 * Maps one row of trust_science_log, recording a decision request for a company, user, customer,
 * store, loan model and loan type. Each row holds the raw request and response with their
 * timestamps, the resulting approval and an optional score, an error list, and any manual override
 * with who made it, when, and a maximum amount.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using Zenlaria.Lms.Api.Enumeration.DecisionEngine.TrustScience;

namespace Zenlaria.Database.Model
{
    [ExcludeFromCodeCoverage]
    [Table("trust_science_log")]
    public class TrustScienceLog
	{
		[Key]
		[Column("id")]
		public uint Id { get; set; }

		[Column("company_id")]
		public uint CompanyId { get; set; }

		[Column("user_id")]
		public uint UserId { get; set; }

		[Column("customer_id")]
		public uint CustomerId { get; set; }

		[Column("store_id")]
		public uint StoreId { get; set; }

		[Column("loan_model_id")]
		public uint LoanModelId { get; set; }

		[Column("sys_loan_type_id")]
		public uint LoanTypeId { get; set; }

		/// <summary>
		/// This is stored through the ApprovalType enum, so despite its Is prefix it is not a bool.
		/// </summary>
		[Column("is_approved")]
		public ApprovalType IsApproved { get; set; }

		/// <summary>
		/// This is nullable, so a missing score stays null rather than reading as 0.
		/// </summary>
		[Column("ft_score")]
		public uint? Score { get; set; }

		[Column("request_id")]
		public string? RequestId { get; set; }

		[Column("request_timeStamp")]
		public DateTime? RequestTimestamp { get; set; }

		[Column("request_data")]
		public string? RequestData { get; set; }

		[Column("response_timeStamp")]
		public DateTime? ResponseTimestamp { get; set; }

		[Column("response_data")]
		public string? ResponseData { get; set; }

		[Column("err_list")]
		public string? ErrorList { get; set; }

		[Column("is_overridden")]
		public bool IsOverridden { get; set; }

		[Column("overridden_by")]
		public string? OverriddenBy { get; set; }

		[Column("overridden_timeStamp")]
		public DateTime? OverriddenTimestamp { get; set; }

		/// <summary>
		/// This is nullable, unlike the decimal amounts on loan rows, so no amount set stays null.
		/// </summary>
		[Column("maximum_amount_set")]
		public decimal? MaximumAmount { get; set; }
	}
}
