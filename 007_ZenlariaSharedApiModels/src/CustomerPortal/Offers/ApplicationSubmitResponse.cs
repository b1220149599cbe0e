using System;

namespace Zenlaria.Shared.Api.Models.CustomerPortal.Offers;

/// <summary>
/// Submit Response for new applications submitted.
/// </summary>
public class ApplicationSubmitResponse
{
    /// <summary>
    /// The Application ID (This field is the ConsiderApplicationId)
    /// </summary>
    public Guid ApplicationId { get; set; }

    /// <summary>
    /// The new workflow id
    /// </summary>
    public uint WorkflowId { get; set; }

    /// <summary>
    /// Your loan header id will be tied to your workflow id in the database
    /// </summary>
    public uint LoanHeaderId { get; set; }

    /// <summary>
    /// customer id for new loan
    /// </summary>
    public uint CustomerId { get; set; }

    /// <summary>
    /// Url to kick off esign, will be null if DeferEsign is false and workflow needs to
    /// be restarted via API at a later time
    /// </summary>
    public string ESignUrl { get; set; }
}
