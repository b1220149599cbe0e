/*
 * Models a decision engine reply as a tree: DecisionResponse holds status flags, the HTTP code, a
 * token and error text, with message leading to the underwriting result (header and detail) and an
 * Error body. Detail branches into strategies, the decision status, adverse action with vendor
 * scores, offers, rules, manual verifications, decision data, tracking and scorecards. Each string
 * starts empty, each object is pre-created and each array starts empty. A freshly built tree, or
 * one from a deserializer that keeps initial values for absent members, can therefore be walked
 * without null checks unless the payload sets a member to null.
 */
namespace Zenlaria.Shared.Api.Models.DecisionEngine.ThinkFinance.Response
{
    /// <summary>
    /// Gives the adverse action reason, template id, description and decision type, with the
    /// vendors whose data stands behind it.
    /// </summary>
    public class AdverseAction
    {
        public string Reason { get; set; } = string.Empty;

        public string TemplateId { get; set; } = string.Empty;

        public string ReasonDescription { get; set; } = string.Empty;

        public string DecisionType { get; set; } = string.Empty;

        public Vendors vendors { get; set; } = new Vendors();
    }

    /// <summary>
    /// Wraps the decision data array, which starts empty.
    /// </summary>
    public class DecisionDataList
    {
        public DecisionData[] factor { get; set; } = [];
    }

    /// <summary>
    /// Top of the tree; the flags and status code sit beside message, which carries the full
    /// payload.
    /// </summary>
    public class DecisionResponse
    {
        public bool isSuccess { get; set; }

        public bool hasError { get; set; }

        public int httpStatusCode { get; set; }

        public Message message { get; set; } = new Message();

        public string decisionToken { get; set; } = string.Empty;

        public string errorMessage { get; set; } = string.Empty;
    }

    /// <summary>
    /// Gathers every section of one decision, each pre-created so deep reads do not fail on a
    /// missing branch.
    /// </summary>
    public class Detail
    {
        public Channel channel { get; set; } = new Channel();

        public Strategy strategy { get; set; } = new Strategy();

        public LineStrategy lineStrategy { get; set; } = new LineStrategy();

        public Status decision { get; set; } = new Status();

        public AdverseAction adverseAction { get; set; } = new AdverseAction();

        public Offer offers { get; set; } = new Offer();

        public Rules rules { get; set; } = new Rules();

        public ManualVerifications ManualVerifications { get; set; } = new ManualVerifications();

        public DecisionDataList decisionDataList { get; set; } = new DecisionDataList();

        public TrackingData trackingData { get; set; } = new TrackingData();

        public Scorecards scoreCards { get; set; } = new Scorecards();
    }

    /// <summary>
    /// Names the company, product, request type and application of a failed request, with its error
    /// text.
    /// </summary>
    public class Error
    {
        public string companyIdentifier { get; set; } = string.Empty;

        public string productIdentifier { get; set; } = string.Empty;

        public string requestType { get; set; } = string.Empty;

        public string applicationIdentifier { get; set; } = string.Empty;

        public string error { get; set; } = string.Empty;
    }

    /// <summary>
    /// Factor array under one vendor, separate from DecisionDataList although both arrays are named
    /// factor.
    /// </summary>
    public class Factors
    {
        public FactorData[] factor { get; set; } = [];
    }

    /// <summary>
    /// Identifies the decision by token, unique ids, application number and process time, all kept
    /// as strings.
    /// </summary>
    public class Header
    {
        public string decisionToken { get; set; } = string.Empty;

        public string companyUniqueId { get; set; } = string.Empty;

        public string productUniqueId { get; set; } = string.Empty;

        public string processUniqueId { get; set; } = string.Empty;

        public string applicationUniqueId { get; set; } = string.Empty;

        public string applicationNumber { get; set; } = string.Empty;

        public string processTime { get; set; } = string.Empty;
    }

    /// <summary>
    /// One manual check result, with OFAC, MLA and initial fraud values as strings plus a message.
    /// </summary>
    public class ManualVerificationData
    {
        public string Type { get; set; } = string.Empty;

        public string OFAC { get; set; } = string.Empty;

        public string MLA { get; set; } = string.Empty;

        public string InitialFraud { get; set; } = string.Empty;

        public string Message { get; set; } = string.Empty;
    }

    public class ManualVerifications
    {
        public ManualVerificationData[] manualVerification { get; set; } = [];
    }

    /// <summary>
    /// Both branches start populated, so a non-null Response is by itself no sign of failure.
    /// </summary>
    public class Message
    {
        public Underwriting underwritingResult { get; set; } = new Underwriting();

        public Error Response { get; set; } = new Error();
    }   

    /// <summary>
    /// Offers nest twice: Offer holds OfferData items, each holding a number and an OfferDetails
    /// array.
    /// </summary>
    public class Offer
    {
        public OfferData[] offer { get; set; } = [];
    }

    public class OfferData
    {
        public string number { get; set; } = string.Empty;

        public OfferDetails offerDetails { get; set; } = new OfferDetails();
    }

    public class OfferDetails
    {
        public OfferDetailData[] OfferDetail { get; set; } = [];
    }

    public class Rules
    {
        public RuleData[] rule { get; set; } = [];
    }

    public class Scorecard
    {
        public string name { get; set; } = string.Empty;

    }
    /// <summary>
    /// Despite its plural name, holds one Scorecard, not an array.
    /// </summary>
    public class Scorecards
    {
        public Scorecard scorecards { get; set; } = new Scorecard();
    }

    public class Status
    {

        public string decisionStatus { get; set; } = string.Empty;
    }

    public class TrackingData
    {
        public TrackingItem[] trackingItem { get; set; } = [];
    }

    public class Underwriting
    {
        public Header header { get; set; } = new Header();

        public Detail detail { get; set; } = new Detail();
    }

    /// <summary>
    /// Score and its minimum and maximum are strings, so numeric comparison needs parsing first.
    /// </summary>
    public class VendorData
    {
        public string Name { get; set; } = string.Empty;

        public string Address { get; set; } = string.Empty;

        public string Phone { get; set; } = string.Empty;

        public string Score { get; set; } = string.Empty;

        public string ScoreName { get; set; } = string.Empty;

        public string ScoreMin { get; set; } = string.Empty;

        public string ScoreMax { get; set; } = string.Empty;

        public string TransactionTimeStamp { get; set; } = string.Empty;

        public Factors Factors { get; set; } = new Factors();     
    }

    public class Vendors
    {
        public VendorData[] vendor { get; set; } = [];
    }
}
