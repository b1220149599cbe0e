/*
 * Maps a customer appointment, with no Table or Key attribute. It carries its schedule, subject,
 * date and time zone, a commitment amount, and kept and not-kept outcomes with who recorded them
 * and when. Most columns are nullable, including the company, store, user and customer ids;
 * WorkflowId is the one id that is not nullable. Display columns such as the customer's names, the
 * store number and name, and the creator's name sit beside the ids. AppointmentSchedule is a
 * navigation property linked through ScheduleId.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model;

public class CustomerAppointment
{
    [Column("id")]
    public uint Id { get; set; }
    [Column("company_id")]
    public uint? CompanyId { get; set; }
    [Column("store_id")]
    public uint? StoreId { get; set; }
    [Column("user_id")]
    public uint? UserId { get; set; }
    [Column("customer_id")]
    public uint? CustomerId { get; set; }
    [Column("workflow_id")]
    public uint WorkflowId { get; set; }
    [Column("hdr_id")]
    public uint? HdrId { get; set; }
    [Column("subject_id")]
    public uint? SubjectId { get; set; }
    [Column("subject")]
    public string? Subject { get; set; }
    [Column("appt_dt")]
    public DateTime? ApptDate { get; set; }
    /// <summary>
    /// The time zone is kept as a string id, not as a numeric key like the other ids in this class.
    /// </summary>
    [Column("timezone_id")]
    public string? TimeZoneId { get; set; }
    [Column("modified_dt")]
    public DateTime? ModifiedDate { get; set; }
    [Column("commitment_amount")]
    public decimal? CommitmentAmount { get; set; }
    [Column("notes")]
    public string? Notes { get; set; }
    [Column("appt_kept")]
    public bool? ApptKept { get; set; }
    [Column("kept_by_id")]
    public uint? KeptById { get; set; }
    [Column("kept_dt")]
    public DateTime? KeptDate { get; set; }
    [Column("rescheduled_id")]
    public uint? RescheduledId { get; set; }
    [Column("schedule_id")]
    public uint? ScheduleId { get; set; }
    [Column("not_kept")]
    public bool? NotKept { get; set; }
    [Column("not_kept_dt")]
    public DateTime? NotKeptDate { get; set; }
    [Column("th_id")]
    public uint? ThId { get; set; }
    [Column("sys_type_id")]
    public uint? SysTypeId { get; set; }
    [Column("status_id")]
    public uint? StatusId { get; set; }
    [Column("status")]
    public string? Status { get; set; }
    [Column("created_by")]
    public string? CreatedBy { get; set; }
    [Column("kept_by_name")]
    public string? KeptByName { get; set; }
    [Column("not_kept_by_name")]
    public string? NotKeptByName { get; set; }
    /// <summary>
    /// The local kept and not-kept dates are separate columns from KeptDate and NotKeptDate, and
    /// nothing in this class converts one into the other.
    /// </summary>
    [Column("local_kept_dt")]
    public DateTime? LocalKeptDate { get; set; }
    [Column("local_not_kept_dt")]
    public DateTime? LocalNotKeptDate { get; set; }
    [Column("kept_trans_id")]
    public uint? KeptTransId { get; set; }
    [Column("not_kept_trans_id")]
    public uint? NotKeptTransId { get; set; }
    [Column("last_name")]
    public string? LastName { get; set; }
    [Column("first_name")]
    public string? FirstName { get; set; }
    [Column("middle_name")]
    public string? MiddleName { get; set; }
    [Column("store_num")]
    public uint? StoreNum { get; set; }
    /// <summary>
    /// The column is named name but is exposed as StoreName, next to StoreNum above.
    /// </summary>
    [Column("name")]
    public string? StoreName { get; set; }
    [Column("appt_subject")]
    public string? ApptSubject { get; set; }
    [Column("ref")]
    public string? Ref { get; set; }
    /// <summary>
    /// The property RedId binds to the ref_id column, so code reading that column uses this name.
    /// </summary>
    [Column("ref_id")]
    public uint? RedId { get; set; }
    [Column("local_appt_dt")]
    public DateTime? LocalApptDate { get; set; }

    /// <summary>
    /// ScheduleId is nullable, so an appointment may have no linked Schedule, and this navigation
    /// is then null.
    /// </summary>
    [ForeignKey(nameof(ScheduleId))]
    public Schedule? AppointmentSchedule { get; set; }
}
