/*
 * Builds a header for a loan-scoped workflow. Request asks the request builder for loan info keyed
 * by the instance's loan id and copies the response into flat properties, and GetDetails turns
 * each configured selection into a label/value pair read from those properties. The selections
 * live in DetailSelections and can be custom-field items or LoanHeaderList enum items.
 * DisplayDetails is a second, dictionary-shaped view over the enum items of that same list. Until
 * the callback registered by Request has run, amounts read as 0.00, autopay reads "No", and the
 * loan id and custom fields are dropped as empty.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using Zenlaria.Abstractions;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Loan.Enumeration;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Api.Models.System.CustomFields;
using Zenlaria.Shared.Workflow.Models;
using Zenlaria.Shared.Workflow.Models.DataProviders;

#endregion

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components
{
    /// <summary>
    ///     A header showing basic loan information.
    /// </summary>
    [WorkflowConfiguration("Loan Header", "A header showing basic loan information.")]
    [Serializable]
    public class LoanHeader : WorkflowComponent, IWorkflowHeaderV2, IRequestData
    {
        /// <summary>
        /// The configured header entries; GetDetails keeps their order, and DisplayDetails reads
        /// and rewrites this same list. A null list yields no details.
        /// </summary>
        [ConfigurableProperty("workflow_definition_defails_description_header", ConfigurablePropertyDisplayType.TextArea,
                              typeof(LoanHeaderList), CustomFieldCategory = CustomFieldCategory.Loan)]
        public List<IHeaderDetailItem> DetailSelections { get; set; }

        /// <summary>
        /// Dictionary view of the enum entries only, keyed by display name and holding the enum's
        /// integer value; custom-field entries do not appear here.
        /// </summary>
        public Dictionary<string, int> DisplayDetails
        {
            get
            {
                // A null list gives an empty dictionary, and two enum entries with the same
                // DisplayName make ToDictionary throw.
                return DetailSelections?.OfType<EnumHeaderDetailItem<LoanHeaderList>>()
                                      ?.ToDictionary(x => x.DisplayName, x => ( int )x.Value) ?? new();
            }
            set
            {
                // Only the dictionary values are used, each becoming a new enum item, and the keys
                // are discarded. The whole list is replaced, so any custom-field entries in
                // DetailSelections are gone after a set.
                DetailSelections = value.Select(x => EnumHeaderDetailItem.CreateItem(typeof(LoanHeaderList), x.Value))
                                        .ToList();
            }
        }

        /// <summary>
        /// Filled by Request from the loan response. It is null when the response or its id is
        /// missing, which makes the LoanId detail empty and so hidden.
        /// </summary>
        public string? PublicLoanId { get; set; }

        public bool IsEnrolledInAutoPay { get; set; }

        /// <summary>
        /// Holds the credit limit when the loan has one and the loan amount otherwise; it is shown
        /// with two decimals.
        /// </summary>
        public decimal LoanAmount { get; set; }

        public decimal AvailableCash { get; set; }

        public decimal AvailableCredit { get; set; }

        public decimal? InitialDraw { get; set; }

        /// <summary>
        /// Copied from the response; 0 when no response arrived.
        /// </summary>
        public uint TransHdrId { get; set; }

        /// <summary>
        /// Keyed by field id so CreateDetail can look up a configured custom field directly. It is
        /// null until the Request callback runs, then empty or filled.
        /// </summary>
        public Dictionary<uint, CustomFieldValueDataModel> CustomFields { get; set; }

        /// <summary>
        /// Produces details in selection order, dropping entries that CreateDetail cannot map and
        /// entries whose value is null or empty. For example, selections [LoanId, IsAutopay] with
        /// PublicLoanId null give only the autopay detail, because the loan id value is an empty
        /// string. Amount and autopay values are never empty, so those entries are always kept,
        /// even at 0.00.
        /// </summary>
        public IEnumerable<HeaderDetail> GetDetails()
        {
            return DetailSelections?.Select(CreateDetail).Where(detail => detail != null).Select(detail => detail!)
                                    .Where(detail => !string.IsNullOrEmpty(detail.Value)).ToArray() ??
                   [];
        }

        /// <summary>
        /// Registers one loan-info request, sending the instance's loan id as the TransHdrId
        /// argument. Without a loan id nothing is requested and all properties keep their current
        /// values.
        /// </summary>
        public void Request(IRequestBuilder requestBuilder)
        {
            if (InstanceProperties?.LoanId is null)
            {
                return;
            }

            requestBuilder.Request(
                       new LoanInfoFromTransHdrArgs
                       {
                           TransHdrId = InstanceProperties.LoanId.Value
                       })
                          .Receive<LoanInfo>(
                               response =>
                               {
                                   // Each field falls back to a fixed default when the response is
                                   // null, so a missing loan resets the header to 0, false and
                                   // null rather than keeping earlier values.
                                   TransHdrId = response?.TransHdrId ?? 0;
                                   PublicLoanId = response?.PublicLoanId;
                                   IsEnrolledInAutoPay = response?.IsEnrolledInAutoPay ?? false;
                                   InitialDraw = response?.InitialDrawAmount;
                                   // Credit limit wins over loan amount. CreditLimit 5000 with
                                   // LoanAmount 3000 gives 5000; CreditLimit null with LoanAmount
                                   // 3000 gives 3000; both null give 0.
                                   LoanAmount = response?.CreditLimit ?? response?.LoanAmount ?? 0m;
                                   AvailableCash = response?.AvailableCash ?? 0m;
                                   AvailableCredit = response?.AvailableCredit ?? 0m;
                                   // A dictionary is always assigned here, so once a response has
                                   // been handled GetCustomFieldValue sees an empty map rather
                                   // than null.
                                   if (response?.CustomFields == null)
                                   {
                                       CustomFields = new();
                                   }
                                   else
                                   {
                                       // Keyed by FieldId; a response that holds the same FieldId
                                       // twice makes ToDictionary throw.
                                       CustomFields = response.CustomFields.ToDictionary(field => field.FieldId,
                                           field => field);
                                   }
                               });
        }

        /// <summary>
        /// Maps one selection to a detail. A custom field takes its configured display name as
        /// label and the stored field value. Each of the five handled LoanHeaderList values takes a
        /// fixed label key and a formatted property. Any other enum value or item type yields null,
        /// which GetDetails filters out.
        /// </summary>
        private HeaderDetail? CreateDetail(IHeaderDetailItem item)
        {
            // Amounts use the "0.00" format under the current culture, so 1234.5 becomes "1234.50"
            // where the decimal separator is a point. Autopay is rendered as the literal "Yes" or
            // "No".
            return item switch
            {
                CustomFieldHeaderDetailItem customField => new()
                                                           {
                                                               Configuration
                                                                   = customField,
                                                               Label  = customField.DisplayName,
                                                               Value = GetCustomFieldValue(customField.CustomFieldId)
                                                           },
                EnumHeaderDetailItem<LoanHeaderList> enumHeaderDetailItem => enumHeaderDetailItem.Value switch
                                                                             {
                                                                                 LoanHeaderList.LoanId => new HeaderDetail
                                                                                                          {
                                                                                                              Configuration =
                                                                                                                  enumHeaderDetailItem,
                                                                                                              Label =
                                                                                                                  "loaninformation_loandid",
                                                                                                              Value = PublicLoanId ??
                                                                                                                  string.Empty
                                                                                                          },
                                                                                 LoanHeaderList.IsAutopay => new HeaderDetail
                                                                                                               {
                                                                                                                   Configuration
                                                                                                                       =
                                                                                                                       enumHeaderDetailItem,
                                                                                                                   Label
                                                                                                                       =
                                                                                                                       "loaninformation_autopay",
                                                                                                                   Value
                                                                                                                       =
                                                                                                                       (
                                                                                                                           IsEnrolledInAutoPay
                                                                                                                               ? "Yes"
                                                                                                                               : "No")
                                                                                                               },
                                                                                 LoanHeaderList.LoanAmount => new HeaderDetail
                                                                                                              {
                                                                                                                  Configuration =
                                                                                                                      enumHeaderDetailItem,
                                                                                                                  Label =
                                                                                                                      "loaninformation_requestedamount",
                                                                                                                  Value =
                                                                                                                      $"{LoanAmount:0.00}"
                                                                                                              },
                                                                                 LoanHeaderList.LoanCashAvailable => new HeaderDetail
                                                                                                                     {
                                                                                                                         Configuration
                                                                                                                             =
                                                                                                                             enumHeaderDetailItem,
                                                                                                                         Label
                                                                                                                             =
                                                                                                                             "loaninformation_availablecash",
                                                                                                                         Value
                                                                                                                             =
                                                                                                                             $"{AvailableCash:0.00}"
                                                                                                                     },
                                                                                 LoanHeaderList.LoanCreditAvailable => new HeaderDetail
                                                                                                                       {
                                                                                                                           Configuration
                                                                                                                               =
                                                                                                                               enumHeaderDetailItem,
                                                                                                                           Label
                                                                                                                               =
                                                                                                                               "loaninformation_availablecredit",
                                                                                                                           Value
                                                                                                                               =
                                                                                                                               $"{AvailableCredit:0.00}"
                                                                                                                       },
                                                                                 _ => null
                                                                             },
                _ => null
            };
        }

        /// <summary>
        /// Returns the stored value for a custom field, or an empty string when the map is null or
        /// lacks the id. A stored null Value passes through as null and GetDetails then drops it
        /// like an empty one.
        /// </summary>
        private string GetCustomFieldValue(uint customFieldId)
        {
            if (CustomFields is null || !CustomFields.ContainsKey(customFieldId))
            {
                return string.Empty;
            }

            return CustomFields[customFieldId].Value!;
        }
    }
}
