using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Reflection;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.Workflow.Components
{
    /// <summary>
    /// Finds the UI type for a workflow component by naming convention from the interfaces it
    /// implements.
    /// </summary>
    public static class UITypeResolver
    {
        #region Public Methods
        public static Type GetUIType(IWorkflowComponent component)
        {
            List<Type> interfaceCollection = component.GetType().GetInterfaces().ToList();
            // Determine if Component is a header, controller, or plain step.
            WorkflowComponentType resolvedType = WorkflowComponentType.Step;
            // Header takes precedence over Controller when a component implements both.
            if (interfaceCollection.Contains(typeof(IWorkflowHeader)))
            {
                resolvedType = WorkflowComponentType.Header;
            }
            else if (interfaceCollection.Contains(typeof(IWorkflowController)))
            {
                resolvedType = WorkflowComponentType.Controller;
            }

            var componentName = component.GetType().Name;

              // Builds a name such as Zenlaria.App.Components.Workflow.Components.Headers.FooUI;
              // returns null when no such type is found in this assembly.
              return Type.GetType($"Zenlaria.App.Components.Workflow.Components.{resolvedType.ToString()}s.{componentName}UI");
        }
        #endregion Public Methods
    }
}
