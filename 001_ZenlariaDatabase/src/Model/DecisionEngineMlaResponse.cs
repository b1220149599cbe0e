/*
 * Maps a decision_engine_mla row: a military status result tied to a customer and a de_log_id,
 * with an SSN string and an error list as raw bytes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model
{
    [ExcludeFromCodeCoverage]
    [Table("decision_engine_mla")]
    public class DecisionEngineMlaResponse
    {
        [Key]
        [Column("id")]
        public uint DeciusionEngineMlaId { get; set; }

        [Column("company_id")]
        public uint CompanyId { get; set; }

        [Column("de_log_id")]
        public uint DecisionEngineLogId { get; set; }

        [Column("customer_id")]
        public uint CustomerId { get; set; }

        [Column("result_ts")]
        public DateTime ResultTimeStamp { get; set; }

        /// <summary>
        /// IsMilitary is nullable, so a result with no answer stays null rather than reading as
        /// false.
        /// </summary>
        [Column("is_military")]
        public bool? IsMilitary { get; set; }

        [Column("ssn")]
        public string SSN { get; set; }

        [Column("err_list")]
        public byte[] ErrorList { get; set; }
    }
}
