using System;
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Shared.Api.Models.Customer
{
    // Summary:
    //     Tracking of customer telephony
    public class CustomerCallLog
    {
        // Summary:
        //     Unique identifier
        public uint CustomerCallLogId { get; set; }
        //
        // Summary:
        //     Unique identifier for the company
        public uint CompanyId { get; set; }
        //
        // Summary:
        //     Unique identifier for the store
        public uint? StoreId { get; set; } = 0;
        //
        // Summary:
        //     Unique identifier for the system user
        public uint? LMSUserId { get; set; }
        //
        // Summary:
        //     Unique identifier for the customer
        public uint? CustomerId { get; set; }
        //
        // Summary:
        //     Unique identifier of appointment
        public uint? AppointmentId { get; set; } = 0;
        //
        // Summary:
        //     Unique identifier of collections disposition
        public uint? CollectionsDispositionId { get; set; } = 0;
        //
        // Summary:
        //     Live check disposition like acknowledged or by phone
        public LiveCheckDisposition? LiveCheckDisposition { get; set; } = default(LiveCheckDisposition);
        //
        // Summary:
        //     Unique livecheck Id of LiveCheck
        public uint? LiveCheckId { get; set; } = 0;
        //
        // Summary:
        //     Unique identifier of the transaction header
        public uint TransactionHeaderId { get; set; }
        //
        // Summary:
        //     Unique identifier of the old version1 transaction
        public uint OldVersion1TransactionId { get; set; }
        //
        // Summary:
        //     Date of the telephony logged
        public DateTime? CallDate_UTC { get; set; }
        //
        // Summary:
        //     Whom the customer spoke to
        public string SpokeTo { get; set; }
        //
        // Summary:
        //     Notes about the telephony log
        public string Note { get; set; }
        //
        // Summary:
        //     Was an appointment created
        public bool? WasAppointmentCreated { get; set; }
        //
        // Summary:
        //     Identifier for the phone number called
        public uint? PhoneNumberCalledId { get; set; }
        //
        // Summary:
        //     Phone number that was called
        public string PhoneNumberCalled { get; set; }
        //
        // Summary:
        //     Unique identifier for the disposition
        public uint CallDispositionId { get; set; }
        //
        // Summary:
        //     Options read_only kept no_kept autopay_today autopay_always
        public AutopayAction AutopayAction { get; set; }
    }
}
