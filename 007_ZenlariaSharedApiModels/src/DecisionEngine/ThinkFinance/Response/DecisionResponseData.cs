namespace Zenlaria.Shared.Api.Models.DecisionEngine.ThinkFinance.Response
{
    /// <summary>
    /// Parts of the decision engine's response that are read by no caller here; each takes
    /// whatever the JSON sends under its key.
    /// </summary>
    public class Channel
    {
    }

    public class Strategy
    {
    }

    public class LineStrategy
    {
    }

    public class DecisionData
    {
    }

    public class FactorData
    {
    }

    public class OfferDetailData
    {
    }

    public class RuleData
    {
    }

    public class TrackingItem
    {
    }
}
