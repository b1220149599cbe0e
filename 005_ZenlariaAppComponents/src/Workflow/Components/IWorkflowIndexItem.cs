/*
 * Describes a node in a workflow index tree, with anchor, multilingual name, optional status with
 * change event, and optional children.
 */
using System;
using System.Collections.Generic;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.Workflow.Components;

public interface IWorkflowIndexItem
{
    event EventHandler? StatusChanged;
    string AnchorId { get; set; }
    List<MultiLingualValue> DisplayName { get; }
    WorkflowStepStatus? Status { get; }
    IWorkflowIndexItem[]? ChildItems { get; set; }
}
