/*
 * Maps one row of the ai_ontime_pmt_predictions table: a prediction label and on-time and late
 * payment probabilities for one customer of a company, with the prediction's date, time and any
 * error list.
 */
using System.Diagnostics.CodeAnalysis;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Zenlaria.Lms.Api.Enumeration.Customer.RiskPredictions;

namespace Zenlaria.Database.Model
{
    [ExcludeFromCodeCoverage]
    [Table("ai_ontime_pmt_predictions")]
    public class AIOntimePaymentPredictions
    {

        [Key]
        [Column("id")]
        public uint Id { get; set; }

        [Column("company_id")]
        public uint CompanyId { get; set; }

        [Column("customer_id")]
        public uint CustomerId { get; set; }

        /// <summary>
        /// Nullable, so a row can be stored without a predicted label.
        /// </summary>
        [Column("predicted_label_id")]
        public PredictionLabel? Label { get; set; }

        /// <summary>
        /// decimal(19,4) keeps four decimal places, so a probability such as 0.8732 fits exactly.
        /// </summary>
        [Column("probability_of_ontime_pmt", TypeName = "decimal(19,4)")]
        public decimal? ProbabilityOfOntimePayment { get; set; }

        [Column("probability_of_late_pmt", TypeName = "decimal(19,4)")]
        public decimal? ProbabilityOfLatePayment { get; set; }

        /// <summary>
        /// Stored as a date only, while PredictionDateTime below keeps the time of day as well.
        /// </summary>
        [Column("prediction_date", TypeName = "date")]
        public DateOnly PredictionDate { get; set; }

        [Column("prediction_time", TypeName = "datetime")]
        public DateTime PredictionDateTime { get; set; }

        /// <summary>
        /// Free text that may be null when no errors are recorded.
        /// </summary>
        [Column("error_list", TypeName = "text")]
        public string? ErrorList { get; set; }
    }
}
