/*
 * Flat row describing one loan: owning ids, creation and last-service stamps, balance and status,
 * and three optional linked groups (Advance, TransCheck, Title), each given by an id, a date and a
 * sequence number. Vehicle and check details follow as strings that start empty rather than null.
 */
using System;

namespace Zenlaria.Shared.Api.Models.Customer
{
    public class FullLoanHistory
    {
        public uint HdrId { get; set; }

        public uint CompanyId { get; set; }

        public uint StoreId { get; set; }

        public uint LoanModelId { get; set; }

        public uint CustomerId { get; set; }

        public uint UserId { get; set; }

        public uint SysTypeId { get; set; }

        /// <summary>
        /// Creation is kept twice, as a business date and an actual date, and both are required.
        /// The last-service dates, user and store are all nullable.
        /// </summary>
        public DateTime BusinessDateCreated { get; set; }

        public DateTime ActualDateCreated { get; set; }

        public DateTime? LastServiceBusinessDate { get; set; }

        public DateTime? LastServiceActualDate { get; set; }

        public uint? LastServiceUserId { get; set; }

        public uint? LastServiceStoreId { get; set; }

        public uint? StoreBankId { get; set; }
        public uint? CoCheckNum { get; set; }

        public decimal Balance { get; set; }

        public uint StatusId { get; set; }

        public uint? ChargeOffReasonId { get; set; }

        public uint? ReturnReasonId { get; set; }

        /// <summary>
        /// Each Advance, TransCheck and Title group is all-nullable, so a loan may carry any of
        /// them or none.
        /// </summary>
        public uint? AdvanceId { get; set; }

        public DateTime? AdvanceDueDate { get; set; }

        public uint? AdvanceSequenceNumber { get; set; }

        public uint? TransCheckId { get; set; }

        public DateTime? TransCheckDate { get; set; }

        public uint? TransCheckSequenceNumber { get; set; }

        public decimal InitialAmount { get; set; }

        public uint? TitleId { get; set; }

        public DateTime? TitleDueDate { get; set; }

        public uint? TitleSequenceNumber { get; set; }

        public uint CollectionsStatusId { get; set; }

        public string PublicLoanId { get; set; } = string.Empty;

        public int? VehicleYear { get; set; }

        /// <summary>
        /// VehicleWeight is int? here but uint? on CustomerVehicle, so copying it from there needs
        /// an explicit cast.
        /// </summary>
        public int? VehicleWeight { get; set; }

        public string AdvanceCheckNumber { get; set; } = string.Empty;

        public string AdvanceBankName { get; set; } = string.Empty;

        public string TransCheckNumber { get; set; } = string.Empty;
        
        public string MakerName { get; set; } = string.Empty;

        public string VehicleTitleNumber { get; set; } = string.Empty;

        public string VehicleMake { get; set; } = string.Empty;

        public string VehicleModel { get; set; } = string.Empty;

        public string VehicleTagNumber { get; set; } = string.Empty;

        /// <summary>
        /// Status text sits beside StatusId and is not derived from it here, so both must be set to
        /// stay consistent.
        /// </summary>
        public string Status { get; set; } = string.Empty;

        public uint LoanClassId { get; set; }

        public uint? SecuredById { get; set; }

        public string LoanModelName { get; set; } = string.Empty;

        public bool IsOutstanding { get; set; }

        public uint SystemLoanClassTypeId { get; set; }
    }
}
