using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model;

/// <summary>
/// Represents an Appointment.
/// </summary>
/// <remarks>
/// Table: appointment.
/// </remarks>
[ExcludeFromCodeCoverage]
[Table("appointment")]
public class Appointment
{
    /// <summary>
    /// Gets or sets the ID of the appointment.
    /// </summary>
    /// <remarks>
    /// Field: id.
    /// </remarks>
    [Key]
    [Column("id")]
    public uint Id { get; set; }
    /// <summary>
    /// Gets or sets the ID of the company.
    /// </summary>
    /// <remarks>
    /// Field: company_id.
    /// </remarks>
    [Column("company_id")]
    public uint CompanyId { get; set; }
    /// <summary>
    /// Gets or sets the ID of the store.
    /// </summary>
    /// <remarks>
    /// Field: store_id.
    /// </remarks>
    [Column("store_id")]
    public uint StoreId { get; set; }
    /// <summary>
    /// Gets or sets the ID of the user.
    /// </summary>
    /// <remarks>
    /// Field: user_id.
    /// </remarks>
    [Column("user_id")]
    public uint UserId { get; set; }
    /// <summary>
    /// Gets or sets the ID of the header (HDR).
    /// </summary>
    /// <remarks>
    /// Field: hdr_id.
    /// </remarks>
    [Column("hdr_id")]
    public uint HeaderId { get; set; }
    /// <summary>
    /// Gets or sets the ID of the customer.
    /// </summary>
    /// <remarks>
    /// Field: customer_id.
    /// </remarks>
    [Column("customer_id")]
    public uint CustomerId { get; set; }
    /// <summary>
    /// Gets or sets the ID of the workflow.
    /// </summary>
    /// <remarks>
    /// Field: workflow_id.
    /// </remarks>
    [Column("workflow_id")]
    public uint WorkflowId { get; set; }
    /// <summary>
    /// Gets or sets the ID of the subject.
    /// </summary>
    /// <remarks>
    /// Field: subject_id.
    /// </remarks>
    [Column("subject_id")]
    public uint SubjectId { get; set; }
    /// <summary>
    /// Gets or sets the subject of the appointment.
    /// </summary>
    /// <remarks>
    /// Field: subject.
    /// </remarks>
    [Column("subject")]
    public string Subject { get; set; }
    /// <summary>
    /// Gets or sets the date of the appointment.
    /// </summary>
    /// <remarks>
    /// Field: appt_dt.
    /// </remarks>
    [Column("appt_dt")]
    public DateTime? AppointmentDate { get; set; }
    /// <summary>
    /// Gets or sets the timezone ID of the appointment.
    /// </summary>
    /// <remarks>
    /// Field: timezone_id.
    /// </remarks>
    [Column("timezone_id")]
    public string TimeZoneId { get; set; }
    /// <summary>
    /// Gets or sets the notes of the appointment.
    /// </summary>
    /// <remarks>
    /// Field: notes.
    /// </remarks>
    [Column("notes")]
    public string Notes { get; set; }
    /// <summary>
    /// Gets or sets a value indicating whether the appointment was kept.
    /// </summary>
    /// <remarks>
    /// Field: appt_kept.
    /// </remarks>
    [Column("appt_kept")]
    public bool? Kept { get; set; }
    /// <summary>
    /// Gets or sets the ID of the user who marked the appointment as kept.
    /// </summary>
    /// <remarks>
    /// Field: kept_by_id.
    /// </remarks>
    [Column("kept_by_id")]
    public uint KeptById { get; set; }
    /// <summary>
    /// Gets or sets the transaction ID of the kept appointment.
    /// </summary>
    /// <remarks>
    /// Field: kept_trans_id.
    /// </remarks>
    [Column("kept_trans_id")]
    public uint KeptTransId { get; set; }
    /// <summary>
    /// Gets or sets the date and time when the appointment was marked as kept.
    /// </summary>
    /// <remarks>
    /// Field: kept_dt.
    /// </remarks>
    [Column("kept_dt")]
    public DateTime? KeptDateTime { get; set; }
    /// <summary>
    /// Gets or sets the ID of the scheduled time that was rescheduled.
    /// </summary>
    /// <remarks>
    /// Field: rescheduled_id.
    /// </remarks>
    [Column("rescheduled_id")]
    public uint RescheduledId { get; set; }
    /// <summary>
    /// Gets or sets the schedule ID of the appointment.
    /// </summary>
    /// <remarks>
    /// Field: schedule_id.
    /// </remarks>
    [Column("schedule_id")]
    public uint ScheduleId { get; set; }
    /// <summary>
    /// Gets or sets the date and time when the appointment was last modified.
    /// </summary>
    /// <remarks>
    /// Field: modified_dt.
    /// </remarks>
    [Column("modified_dt")]
    public DateTime? ModifiedDateTime { get; set; }
    /// <summary>
    /// Gets or sets a value indicating whether the appointment was not kept.
    /// </summary>
    /// <remarks>
    /// Field: not_kept.
    /// </remarks>
    [Column("not_kept")]
    public bool NotKept { get; set; }
    /// <summary>
    /// Gets or sets the ID of the user who marked the appointment as not kept.
    /// </summary>
    /// <remarks>
    /// Field: not_kept_by_id.
    /// </remarks>
    [Column("not_kept_by_id")]
    public uint NotKeptById { get; set; }
    /// <summary>
    /// Gets or sets the transaction ID of a not kept appointment.
    /// </summary>
    /// <remarks>
    /// Field: not_kept_trans_id.
    /// </remarks>
    [Column("not_kept_trans_id")]
    public uint NotKeptTransId { get; set; }
    /// <summary>
    /// Gets or sets the date and time when the appointment was marked as not kept.
    /// </summary>
    /// <remarks>
    /// Field: not_kept_dt.
    /// </remarks>
    [Column("not_kept_dt")]
    public DateTime? NotKeptDateTime { get; set; }
    /// <summary>
    /// Gets or sets a value indicating whether the appointment is deleted.
    /// </summary>
    /// <remarks>
    /// Field: is_deleted.
    /// </remarks>
    [Column("is_deleted")]
    public bool IsDeleted { get; set; }
    /// <summary>
    /// Gets or sets the date and time when the appointment was deleted.
    /// </summary>
    /// <remarks>
    /// Field: delete_dt.
    /// </remarks>
    [Column("delete_dt")]
    public DateTime? DeletedDateTime { get; set; }
    /// <summary>
    /// Gets or sets the ID of the user who deleted the appointment.
    /// </summary>
    /// <remarks>
    /// Field: delete_user_id.
    /// </remarks>
    [Column("delete_user_id")]
    public uint DeletedByUserId { get; set; }
    /// <summary>
    /// Gets or sets the commitment amount associated with this appointment.
    /// </summary>
    /// <remarks>
    /// Field: commitment_amount.
    /// </remarks>
    [Column("commitment_amount")]
    public decimal? CommitmentAmount { get; set; }
    /// <summary>
    /// Gets or sets the Channel ID this Appointment is tied to.
    /// </summary>
    /// <remarks>
    /// FIeld: channel_id.
    /// </remarks>
    [Column("channel_id")]
    public uint ChannelId { get; set; }
    /// <summary>
    /// Gets the appointment schedule.
    /// </summary>
    /// <remarks>
    /// Field: schedule_id.
    /// </remarks>
    [ForeignKey(nameof(ScheduleId))]
    public Schedule AppointmentSchedule { get; set; }
    /// <summary>
    /// Gets the subject option item.
    /// </summary>
    /// <remarks>
    /// Field: subject_id.
    /// </remarks>
    [ForeignKey(nameof(SubjectId))]
    public virtual OptionItem SubjectItem { get; set; }
    /// <summary>
    /// Gets the <see cref="Customer" /> this <see cref="Appointment" /> is for.
    /// </summary>
    public virtual Customer Customer { get; set; }
    /// <summary>
    /// Gets the <see cref="Store" /> this <see cref="Appointment" /> is scheduled at.
    /// </summary>
    public virtual Store Store { get; set; }
    /// <summary>
    /// Gets the <see cref="User" /> that scheduled the <see cref="Appointment" />.
    /// </summary>
    public virtual User User { get; set; }
}
