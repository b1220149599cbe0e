/*
 * Code-behind for a Blazor editor that builds the list of verifications on a data verification
 * step. The user picks a verification type and a field, with fields limited to the step's resource
 * type. CommitVerification turns that selection into a new verification and either appends it or,
 * after BeginEdit has set editingIndex, replaces the item at that index. The selected type,
 * selected field id and editingIndex are the shared state: BeginEdit fills them, and a successful
 * commit or CancelEdit clears them.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Telerik.Blazor.Components;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components.DataVerification;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Shared.Api.Models;

namespace Zenlaria.App.Components.WorkflowDefinitions;

public partial class DataVerificationConfigurator
{
    [Inject]
    public IStringLocalizer<Lang> ZenlariaLocalizer { get; set; } = null!;

    [CascadingParameter]
    public WorkflowDefinition Parent { get; set; }

    [Parameter]
    public DataVerificationStep Component { get; set; } = null!;


    [Parameter]
    public bool Enabled { get; set; } = true;

    private VerificationType? currentVerificationType;
    private uint? currentFieldId;
    private int? editingIndex;

    /// <summary>
    /// Resolves to the item at the stored index, or null when no edit is in progress.
    /// </summary>
    private IVerification? editingVerification => editingIndex == null ? null :
        Component.Verifications[(int)editingIndex];

    /// <summary>
    /// Adding stays off while an edit is open, so a commit there replaces an item instead of
    /// appending one.
    /// </summary>
    private bool isAddEnabled => Enabled && editingIndex == null;

    private string addBackgroundCss => isAddEnabled ? "bg-info" : "bg-secondary";

    private IEnumerable<string> availableResourceTypes => VerificationField.AllFields.Select(f => f.Resource).Distinct();

    private IEnumerable<VerificationField> availableFields => VerificationField.AllFields.Where(f => f.Resource == Component.ResourceType);

    private IEnumerable<EnumValueItem<VerificationType>> availableVerificationTypes => new[]
     {
            new EnumValueItem<VerificationType> { Value = VerificationType.ManualCheck, Name = "Manual Check" },
            new EnumValueItem<VerificationType> { Value = VerificationType.FullTextMatch, Name = "Text Match" },
     };

    private void CommitVerification(MouseEventArgs args)
    {
        // Each incomplete selection leaves every field as it is and returns, so the user can
        // correct the choice and commit again.
        if (currentVerificationType == null || currentVerificationType == VerificationType.Unknown)
        {
            return;
        }

        if (currentFieldId == null)
        {
            return;
        }

        var field = VerificationField.GetField((uint)currentFieldId);

        if (field == null)
        {
            return;
        }

        var verification = CreateVerification();

        // A fresh id is given even when replacing, so an edited item never keeps its old id.
        verification.VerificationId = Guid.NewGuid();
        verification.Field = field;

        // Creates the list on first use so that the Add below has somewhere to go.
        if (Component.Verifications == null)
        {
            Component.Verifications = new List<IVerification>();
        }

        if (editingIndex != null)
        {
            Component.Verifications[(int)editingIndex] = verification;
            editingIndex = null;
        }
        else
        {
            Component.Verifications.Add(verification);
        }

        currentVerificationType = null;
        currentFieldId = null;
    }

    private void CancelEdit()
    {
        editingIndex = null;
        currentVerificationType = null;
        currentFieldId = null;
    }

    /// <summary>
    /// CommitVerification already rejects null and Unknown; any other type not listed here throws.
    /// </summary>
    private IVerification CreateVerification() => currentVerificationType switch
    {
        VerificationType.ManualCheck => new ManualCheckVerification(),
        VerificationType.FullTextMatch => new FullTextVerification(),
        _ => throw new InvalidOperationException("Invalid verification type."),
    };

    private void RemoveVerification(IVerification verification)
    {
        Component.Verifications.Remove(verification);
    }

    private void BeginEdit(IVerification verification)
    {
        // The position is stored instead of the object, so a commit writes its new instance into
        // this slot.
        var index = Component.Verifications.IndexOf(verification);

        if (index == -1)
        {
            throw new InvalidOperationException("Verification not found.");
        }

        editingIndex = index;
        currentFieldId = verification.Field.Id;
        currentVerificationType = verification.Type;
    }
}
