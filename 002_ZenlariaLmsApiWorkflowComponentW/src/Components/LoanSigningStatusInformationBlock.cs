/*
 * Information block that, when the workflow instance has a loan id, requests signer information
 * for that loan through the loan-info arguments and keeps it in LoanSigningSignerInfo.
 * AdditionalText holds configured multilingual text.
 */
#region using

using System;
using System.Collections.Generic;
using Zenlaria.Abstractions;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Workflow.Models;
using Zenlaria.Shared.Workflow.Models.DataProviders;

#endregion

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components
{
    [WorkflowConfiguration("workflow_definition_component_block_loan_signing_status",
                           "An information block containing generic user provided text.")]
    [Serializable]
    public class LoanSigningStatusInformationBlock : WorkflowInformationBlock, IRequestData
    {
        [ConfigurableProperty("workflow_definition_details_additional_text_header",
                              ConfigurablePropertyDisplayType.TextArea)]
        public List<MultiLingualValue> AdditionalText { get; set; } = new();

        /// <summary>
        /// Starts as an empty instance so readers never see null. A null response keeps the
        /// previous value instead of clearing it.
        /// </summary>
        public LoanSigningSignerInfo LoanSigningSignerInfo { get; set; } = new LoanSigningSignerInfo();

        public void Request(IRequestBuilder requestBuilder)
        {
            // Without a loan id no request is made, and the default or earlier signer info stays
            // in place.
            if (InstanceProperties?.LoanId is null)
            {
                return;
            }

            requestBuilder.Request(
                               new LoanInfoFromTransHdrArgs
                               {
                                   TransHdrId = InstanceProperties.LoanId.Value
                               })
                          .Receive<LoanSigningSignerInfo>(
                               response =>
                               {
                                   if (response is not null)
                                   {
                                       LoanSigningSignerInfo = response;
                                   }
                               });
        }
    }
}
