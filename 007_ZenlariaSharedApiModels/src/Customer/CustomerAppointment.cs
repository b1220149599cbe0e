using System;
using Zenlaria.Shared.Api.Models.System;

namespace Zenlaria.Shared.Api.Models.Customer
{
    // Summary:
    //     Customer Appointments
    public class CustomerAppointment
    {
        // Summary:
        //     Unique identifier of customer appointment
        public uint Id { get; set; }
        //
        // Summary:
        //     Unique identifier for the company
        public uint? CompanyId { get; set; }
        //
        // Summary:
        //     Unique identifier for the store
        public uint? StoreId { get; set; }
        //
        // Summary:
        //     Unique identifier for the User
        public uint? UserId { get; set; }
        //
        // Summary:
        //     Unique identifier for the customer
        public uint? CustomerId { get; set; }
        //
        // Summary:
        //     Unique identifier for the workflow
        public uint WorkflowId { get; set; }
        //
        // Summary:
        //     Unique transaction header  identifier for the existing loan linked to the appointment
        public uint? HdrId { get; set; }
        //
        // Summary:
        //     Unique lookup identifier for the subject
        public uint? SubjectId { get; set; }
        //
        // Summary:
        //     Subject of the appointment
        public string Subject { get; set; }
        //
        // Summary:
        //     Date of the appointment
        public DateTime? ApptDate { get; set; }
        //
        // Summary:
        //     Last updated date of the appointment
        public DateTime? ModifiedDate { get; set; }
        //
        // Summary:
        //     Commitment amount for the appointment
        public decimal? CommitmentAmount { get; set; }
        //
        // Summary:
        //     Notes about appointment
        public string Notes { get; set; }
        //
        // Summary:
        //     Is customer arrived
        public bool? ApptKept { get; set; }
        //
        // Summary:
        //     Unique identifier for the user by whom appointment was kept
        public uint? KeptById { get; set; }
        //
        // Summary:
        //     Date at which appointment was kept
        public DateTime? KeptDate { get; set; }
        //
        // Summary:
        //     Reference identifier for the rescheduled
        public uint? RescheduledId { get; set; }
        //
        // Summary:
        //     result schedules
        public uint? ScheduleId { get; set; }
        //
        // Summary:
        //     Is customer arrived
        public bool NotKept { get; set; }
        //
        // Summary:
        //     Date on which appointment was not kept
        public DateTime? NotKeptDate { get; set; }
        //
        // Summary:
        //     Tranasction header identifier
        public uint? ThId { get; set; }
        //
        // Summary:
        //     Type identifier
        public uint? SysTypeId { get; set; }
        //
        // Summary:
        //     Identifier for the appointment status
        public uint? StatusId { get; set; }

        //
        // Summary:
        //     Appointment status
        public string Status { get; set; }

        /// <summary>
        /// Display fields below are filled for lists and screens; the ids above are what identify
        /// the appointment.
        /// </summary>
        public string CreatedBy { get; set; }
        public string KeptByName { get; set; }
        public string NotKeptByName { get; set; }
        /// <summary>
        /// The Local dates sit beside the stored dates as separately held values; nothing here
        /// converts one into the other.
        /// </summary>
        public DateTime? LocalKeptDate { get; set; }
        public DateTime? LocalNotKeptDate { get; set; }
        public uint? KeptTransId { get; set; }
        public uint? NotKeptTransId { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public uint? StoreNum { get; set; }
        public string StoreName { get; set; }
        public string ApptSubject { get; set; }
        public string Ref { get; set; }
        public uint? RedId { get; set; }
        public DateTime? LocalApptDate { get; set; }
        /// <summary>
        /// Starts as an empty Schedule so readers need no null check.
        /// </summary>
        public Schedule AppointmentSchedule { get; set; } = new Schedule();

        /// <summary>
        /// Defaults to the time zone of the machine that builds the object, so a server and a
        /// browser client can start with different values unless the caller sets it.
        /// </summary>
        public string TimeZoneId { get; set; } = TimeZoneInfo.Local.Id;
    }
}
