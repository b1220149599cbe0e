/*
 * Holds a flat set of onboarding, application, customer, vehicle, loan, workflow and mobile money
 * approval fields; it has no Table or Key attribute, so it is not mapped to a table of its own.
 */
using System;

using Zenlaria.Lms.Api.Enumeration.MobileMoney;

namespace Zenlaria.Database.MobileMoney
{
    public class PendingMobileMoneyItem
    {
        public uint ACVOnboardingId { get; set; }

        public uint ApplicationId { get; set; }

        public DateTime CreateDateUtc { get; set; }

        public uint CustomerId { get; set; }
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        public string CustomerPhoneNumber { get; set; }

        public string CustomerEmailAddress { get; set; }

        /// <summary>
        /// Nullable, so an item may carry no birth date.
        /// </summary>
        public DateTime? CustomerBirthDate { get; set; }

        public string CustomerIdNumber { get; set; }

        public uint VehicleId { get; set; }
        public string VehicleMake { get; set; }
        public string VehicleModel { get; set; }
        /// <summary>
        /// The year is held as text, not as a number.
        /// </summary>
        public string VehicleYear { get; set; }
        public string VehicleColor { get; set; }

        public uint LoanHeaderId { get; set; }
        public string PublicLoanId { get; set; }
        public string LoanDocStatus { get; set; }

        public string AppDocStatus { get; set; }

        /// <summary>
        /// Both workflow fields are nullable, so an item may carry no workflow id or workflow
        /// status.
        /// </summary>
        public uint? WorkflowId { get; set; }
        public uint? WorklowStatusId { get; set; }


        /// <summary>
        /// Together with MobileMoneyStatus this is nullable, so an item can have no approval id or
        /// status; readers must check for null before using either.
        /// </summary>
        public uint? MobileMoneyApprovalId { get; set; }
        public MobileMoneyApprovalStatus? MobileMoneyStatus { get; set; }
    }
}
