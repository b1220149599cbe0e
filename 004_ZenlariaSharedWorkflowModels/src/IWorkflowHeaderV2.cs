/*
 * Header variant holding a list of selected IHeaderDetailItem entries.
 */
namespace Zenlaria.Shared.Workflow.Models
{
    using System.Collections.Generic;

    public interface IWorkflowHeaderV2 : IWorkflowHeader
    {
        List<IHeaderDetailItem> DetailSelections { get; set; }
    }
}
