/*
 * Holds a scoring result: an int score with name, date, request id and version as strings, the
 * client's customer and loan reference ids, component names and qualifiers. Lists start empty.
 */
namespace Zenlaria.Shared.Api.Models.DecisionEngine.TrustScience.Response
{
    public class EligibilityResponse
    {
        public int Score { get; set; }

        public string Name { get; set; } = string.Empty;

        public string ScoringDate { get; set; } = string.Empty;

        public string ScoringRequestId { get; set; } = string.Empty;

        public List<string> Components { get; set; } = [];

        public string ClientCustomerId { get; set; } = string.Empty;

        public string ClientLoanReferenceId { get; set; } = string.Empty;

        public List<ScoreQualifier> ScoreQualifier { get; set; } = [];

        public string Version { get; set; } = string.Empty;
    }

    /// <summary>
    /// Pairs a qualifier code with its description.
    /// </summary>
    public class ScoreQualifier
    {
        public string QualifierCode { get; set; } = string.Empty;

        public string QualifierDescription { get; set; } = string.Empty;
    }
}
