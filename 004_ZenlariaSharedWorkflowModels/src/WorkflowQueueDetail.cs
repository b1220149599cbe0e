using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Shared.Workflow.Models;

/// <summary>
/// Queue details are a set of property/value pairs associated with a queue item. The queue details are mainly used
/// to enable filtering and sorting functionality to the queue list view records in the UI.
/// A queue could have one or more queue detail records to handle filtering and sorting for multiple data elements
/// that may be displayed on the queue card. For example a pending loan queue item would have two queue details
/// records assigned - one for the loan amount and one for the existing customer loan count, because the queue item
/// is an attached workflow to an entity (customer) that may contain more than one loan, and there may be two loans
/// listed on the customer card UI.
/// </summary>
[SuppressMessage("Usage", "CA2227:Collection properties should be read only", Justification = "This is a Serializable object that needs collection properties to be settable")]
[Serializable]
public class WorkflowQueueDetail
{
    /// <summary>
    /// The unique identifier for the workflow instance this queue detail belongs to.
    /// </summary>
    public uint WorkflowId { get; set; }

    /// <summary>
    /// The key name of the queue detail as the client is aware of. The client is responsible for defining and generating
    /// queue details during a given journey processing operation. It should be noted the "journey processing operation"
    /// refers to the core implementation by a "business specific workflow components" or plugins.
    /// The component itself is responsible for bundling information together needed to display queue cards in a queue list view,
    /// and the "Key" refers to what that piece of information is. Example: "Loan Number", or "Credit Score" etcetera.
    /// </summary>
    public string Key { get; set; } = string.Empty;

    /// <summary>
    /// An alphanumeric value that defines the value of the queue item part for the given queue detail key defined by the <see cref="Key"/> property.
    /// </summary>
    public string? StringValue { get; set; }

    /// <summary>
    /// A numeric value that defines the value of the queue item part for the given queue detail key defined by the <see cref="Key"/> property.
    /// </summary>
    public decimal? DecimalValue { get; set; }

    /// <summary>
    /// A date and time value that defines the value of the queue item part for the given queue detail key defined by the <see cref="Key"/> property.
    /// </summary>
    public DateTime? DatetimeValue { get; set; }

    /// <summary>
    /// The sort position of this detail within the queue details collection.
    /// If there are less queue details than cards, the last SortOrder is used for the remaining cards.
    /// </summary> 
    public uint? SortOrder { get; set; }    
}
