/*
 * Workflow header that shows a customer's employer details, such as pay frequency, pay amount,
 * last pay date and income type. Request registers a customer lookup with the request builder. The
 * Receive callback copies the returned employer record into the header's properties, and until
 * that callback runs the properties keep their previous values. DisplayDetails configures which
 * details are displayed.
 */
using Zenlaria.Abstractions;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Customer;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Workflow.Models;
using Zenlaria.Shared.Workflow.Models.DataProviders;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;

/// <summary>
/// Customer Employer Header component.
/// </summary>
[Serializable]
[WorkflowConfiguration("workflow_definition_component_header_customeremployer", "workflow_definition_component_header_customeremployer_desc")]
public class CustomerEmployerHeader : WorkflowComponent, IWorkflowHeader, IRequestData
{
    /// <summary>
    /// Starts as an empty dictionary so the header has a non-null selection before any
    /// configuration is applied.
    /// </summary>
    [ConfigurableProperty("workflow_definition_defails_description_header", ConfigurablePropertyDisplayType.DropDownList, typeof(CustomerEmployerHeaderList))]
    public Dictionary<string, int> DisplayDetails { get; set; } = new Dictionary<string, int>();

    /// <summary>
    /// Identifier for CustomerEmployer
    /// </summary>
    public uint? CustomerEmployerId { get; set; }

    /// <summary>
    /// CustomerEmployer Name
    /// </summary>
    public string? EmployerName { get; set; }

    /// <summary>
    /// CustomerEmployer PayfrequencyName
    /// </summary>
    public string? PayfrequencyName { get; set; }

    /// <summary>
    /// CustomerEmployer PayfrequencyId
    /// </summary>
    public uint? PayfrequencyId { get; set; }

    /// <summary>
    /// CustomerEmployer PayAmount
    /// </summary>
    public decimal? PayAmount { get; set; }

    /// <summary>
    /// CustomerEmployer LastPayDate
    /// </summary>
    public DateTime? LastPayDate { get; set; }

    /// <summary>
    /// CustomerEmployer IsPrimary
    /// </summary>
    public bool? IsPrimary { get; set; }

    /// <summary>
    /// CustomerEmployer IncomeType
    /// </summary>
    public IncomeType? IncomeType { get; set; }

    /// <summary>
    /// Requests data for CustomerEmployerHeader
    /// </summary>
    public void Request(IRequestBuilder requestBuilder)
    {
        // Without instance properties there is no customer or company to look up, so no request is
        // registered and the employer fields stay as they were.
        if (InstanceProperties == null)
        {
            return;
        }

        requestBuilder.Request(new CustomerArgs()
        {
            CustomerId = InstanceProperties.CustomerId,
            CompanyId = InstanceProperties.CompanyId,
        })
        .Receive<CustomerEmployer>(response =>
        {
            // A null response sets every employer field to null rather than leaving old values in
            // place.
            CustomerEmployerId = response?.CustomerEmployerId;
            EmployerName = response?.EmployerName;
            PayfrequencyName = response?.PayfrequencyName;
            PayfrequencyId = response?.PayfrequencyId;
            PayAmount = response?.PayAmount;
            LastPayDate = response?.LastPayDate;
            IsPrimary = response?.IsPrimary;
            IncomeType = response?.IncomeType;
        });
    }
}
