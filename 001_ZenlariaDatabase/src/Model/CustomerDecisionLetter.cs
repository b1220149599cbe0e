/*
 * Maps decision letter rows keyed by a nullable decision-engine log id, with an IsNOAA flag and a
 * letter type code.
 */
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Zenlaria.Database.Model
{
    public class CustomerDecisionLetter
    {
        /// <summary>
        /// ExcludeFromCodeCoverage is placed on the key property only, not on the class.
        /// </summary>
        [ExcludeFromCodeCoverage]
        [Key]
        [Column("de_log_id")]
        public int? DecisionEngineLogID { get; set; }

        [Column("is_noaa")]
        public bool? IsNOAA { get; set; }

        [Column("letter_type")]
        public int? LetterType { get; set; }
    }
}
