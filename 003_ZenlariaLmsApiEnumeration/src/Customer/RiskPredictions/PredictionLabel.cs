/*
 * The two outcomes a payment risk prediction can label, numbered 1 and 2; zero matches neither.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.Customer.RiskPredictions
{
    public enum PredictionLabel : int
	{
        [Description("Ontime Payment")]
        OntimePayment = 1,
        [Description("Late Payment")]
        LatePayment = 2
    }
}
