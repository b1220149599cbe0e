/*
 * Holds one required flag per appointment input. Every flag starts false until set.
 */
namespace Zenlaria.Shared.Api.Models.System.RequiredFields
{
    public class AppointmentsRequiredFields
    {
        public bool IsNotesRequired { get; set; }
        /// <summary>
        /// These two notes flags end in Optional, not Required, so read each exactly as its name
        /// states.
        /// </summary>
        public bool IsNotesNotReschedulingOptional { get; set; }
        public bool IsNotesRescheduleOptional { get; set; }
        public bool IsReferenceRequired { get; set; }
        public bool IsCommitmentAmountRequired { get; set; }
        public bool IsSubjectRequired { get; set; }
        public bool IsCreateScheduleRequired { get; set; }
        public bool IsDailyEveryNumberOfDaysOptionRequired { get; set; }
        public bool IsAppointmentDateRequired { get; set; }
    }
}
