using System;
using System.Diagnostics.CodeAnalysis;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model
{
    /// <summary>
    /// Holds one response to an optional customer item; OptItemId is the foreign key for
    /// OptionItem.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [Table("customer_addl_info")]
    public class AddlInfo
    {
        [Key]
        [Column("id")]
        public uint Id { get; set; }

        [Column("company_id")]
        public uint CompanyId { get; set; }

        [Column("customer_id")]

        public uint? CustomerId { get; set; }

        [Column("opt_item_id")]
        public uint? OptItemId { get; set; }

        // ok, if you're here, then you didn't mean FranchiseId, did you.
        [Column("option")]
        public uint? Option { get; set; }

        [Column("other_reason")]
        public string OtherReason { get; set; }

        [Column("date_of_response")]
        public DateTime? DateOfResponse { get; set; }

        /// <summary>
        /// The ForeignKey attribute names the OptItemId property, so OptionItem is null when
        /// OptItemId is null or when the navigation was not loaded.
        /// </summary>
        [ForeignKey("OptItemId")]
        public OptionItem OptionItem { get; set; }

        [Column("num_times_extended")]
        public uint? NumTimesExtended { get; set; }

        /// <summary>
        /// used for tests
        /// </summary>
        /// <returns></returns>
        public AddlInfo Clone()
        {
            // MemberwiseClone copies references as they are, so OptionItem is then copied on its
            // own so that the copy does not share it.
            var ai = (AddlInfo)base.MemberwiseClone();
            // The copy's OptionItem stays null when OptionItem is null, for example when it was not
            // loaded with Include.
            ai.OptionItem = this.OptionItem?.Clone();
            return ai;
        }
    }

    /// <summary>
    /// Has no Table or Key attribute; it holds query results that join the response with its option
    /// item's type name and expiry days.
    /// </summary>
    public class AddlInfoDetail
    {
        [Column("id")]
        public uint Id { get; set; }

        [Column("company_id")]
        public uint CompanyId { get; set; }

        [Column("customer_id")]

        public uint? CustomerId { get; set; }

        [Column("opt_item_id")]
        public uint? OptItemId { get; set; }

        [Column("TypeName")]
        public string TypeName { get; set; }

        // ok, if you're here, then you didn't mean FranchiseId, did you.
        [Column("option")]
        public uint? Option { get; set; }

        [Column("other_reason")]
        public string OtherReason { get; set; }

        [Column("date_of_response")]
        public DateTime? DateOfResponse { get; set; }

        [Column("num_days_response_expires")]
        public uint? NumDaysResponseExpires { get; set; }

        [Column("num_times_extended")]
        public uint? NumTimesExtended { get; set; }

        /// <summary>
        /// used for tests
        /// </summary>
        /// <returns></returns>
        public AddlInfoDetail Clone()
        {
            // A shallow copy is enough here because every member is a value type or a string, and
            // strings cannot be changed.
            return (AddlInfoDetail)base.MemberwiseClone();
        }

    }
}
