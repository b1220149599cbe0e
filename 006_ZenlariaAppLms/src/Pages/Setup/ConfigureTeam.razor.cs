/*
 * Edits one team record through a hand-built Blazor render tree instead of Razor markup. On
 * initialization the page creates the validator and, when the route carries an id, fetches that
 * team through the provider while a loader is shown. The Telerik form binds to the shared `team`
 * object, and the member and supervisor pickers write their selections back into it through
 * callbacks. On submit, Save runs FluentValidation against the form's edit context and either
 * stops and marks the members picker, or saves and returns to the team list. For a team that
 * already has an id, the header also shows a button that toggles a dialog holding the team's
 * change log.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Telerik.FontIcons;
using Zenlaria.App.Components;
using Zenlaria.App.Components.Component;
using Zenlaria.App.Components.Enumeration;
using Zenlaria.App.Components.Navigation;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.Users;
using Zenlaria.App.Components.Validation;
using Zenlaria.App.Components.ChangeLog;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Api.Models.ResourceFiles;
using vNext.BlazorComponents.FluentValidation;

namespace Zenlaria.App.Lms.Pages.Setup;

/// <summary>
/// Without an id the page edits a fresh default team, which is a new record; with an int id it
/// loads an existing team.
/// </summary>
[Route("/setup/team")]
[Route("/setup/team/{TeamId:int}")]
public class ConfigureTeam : ComponentBase
{
    #region Private Properties
    /// <summary>
    /// True only while LoadTeam awaits the provider, and BuildRenderTree then renders nothing but
    /// the loader.
    /// </summary>
    private bool isBusy;
    /// <summary>
    /// The form model, which LoadTeam replaces for an existing team; the pickers, the validator and
    /// SaveTeam all work on this object.
    /// </summary>
    private Zenlaria.Shared.Api.Models.Administration.Team team = new();
    private Zenlaria.App.Components.Validation.TeamValidator validator;
    /// <summary>
    /// Assigned by the reference capture in RenderPage, so it has a value only after the form has
    /// rendered once.
    /// </summary>
    private TelerikForm FormRef { get; set; }
    /// <summary>
    /// Set by Save when validation fails and never cleared here; it only changes the members
    /// picker's border color.
    /// </summary>
    private bool membersValidationFailed = false;
    /// <summary>
    /// Toggled by the header button and written back by the dialog's VisibleChanged callback, which
    /// keeps the two-way binding in step.
    /// </summary>
    private bool showChangelog = false;

    /// <summary>
    /// Each label is looked up in the localizer on every render, not cached.
    /// </summary>
    private string Title => ZenlariaLocalizer["ConfigureTeam_Title"];
    private string NameLabel => ZenlariaLocalizer["ConfigureTeam_Name"];
    private string SequenceLabel => ZenlariaLocalizer["ConfigureTeam_Sequence"];
    private string ActiveLabel => ZenlariaLocalizer["ConfigureTeam_Active"];
    private string MembersLabel => ZenlariaLocalizer["ConfigureTeam_Members"];
    private string SupervisorsLabel => ZenlariaLocalizer["ConfigureTeam_Supervisors"];
    private string SaveLabel => ZenlariaLocalizer["ConfigureTeam_Save"];
    private string CancelLabel => ZenlariaLocalizer["generic_cancel_label"];
    private string ChangelogNameLabel => ZenlariaLocalizer["ConfigureTeam_Changelog"];
    #endregion Private Properties

    #region Injected Properties
    [Inject]
    public IStringLocalizer<Lang> ZenlariaLocalizer { get; set; }
    [Inject]
    public IStringLocalizer<Zenlaria.App.Components.ResourceFiles.Lang> ValidationLocalizer { get; set; }
    #endregion Injected Properties

    #region Parameters
    [Parameter]
    public int? TeamId { get; set; }
    #endregion Parameters

    #region Inject
    [Inject]
    public ITeamProvider TeamProvider { get; set; }
    [Inject]
    public NavigationManager NavigationManager { get; set; }
    #endregion Inject

    #region Overrides
    protected override async Task OnInitializedAsync()
    {
        // Built before LoadTeam, so it already exists when the form's validation fragment hands it
        // to FluentValidationValidator; its messages come from ValidationLocalizer.
        validator = new Zenlaria.App.Components.Validation.TeamValidator(ValidationLocalizer);
        await LoadTeam();
    }
    #endregion Overrides

    #region Private Methods
    private async Task LoadTeam()
    {
        // No route id means a new team, so the default object from the field initializer is kept.
        if (!TeamId.HasValue)
            return;

        try
        {
            isBusy = true;
            // Rendering before the await makes the loader visible while the fetch is pending.
            StateHasChanged();

            // The provider takes an unsigned id, so the route's int is cast.
            team = await TeamProvider.GetTeam((uint)TeamId.Value);

        }
        finally
        {
            // The finally block clears the busy flag even if the fetch throws; the component
            // re-renders after OnInitializedAsync's task completes.
            isBusy = false;
        }
    }

    private async Task Save()
    {
        // Validate runs the FluentValidationValidator registered in the form's validation fragment
        // and stores its messages in the edit context.
        FormRef?.EditContext.Validate();

        // A message on any field blocks saving, not only one about members, and it still turns the
        // members border to the failure color.
        if(FormRef.EditContext.GetValidationMessages().Any())
        {
            membersValidationFailed = true;
            return;
        }

        // Navigation waits for the save; if SaveTeam throws, the page stays open with its edits.
        await TeamProvider.SaveTeam(team);

        NavigationManager.NavigateTo("setup/teams");
    }

    /// <summary>
    /// Replaces the whole array in the model, so the next render passes the new selection back to
    /// the picker.
    /// </summary>
    private void MemberUserIdsChanged(uint[] ids)
    {
        team.MemberUserIds = ids;
    }

    private void Cancel()
    {
        NavigationManager.NavigateTo("setup/teams");
    }
    #endregion Private Methods

    #region Rendering
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // While loading only the loader renders, so the form never binds to the placeholder team
        // during the fetch.
        if (isBusy)
        {
            builder.OpenComponent<ZenlariaLoader>(0);
            builder.CloseComponent();
            return;
        }

        // Wraps the page content in ComponentBaseLayout through LayoutView.
        builder.OpenComponent<LayoutView>(1);
        builder.AddComponentParameter(2, "Layout", typeof(ComponentBaseLayout));
        builder.AddAttribute(3, "ChildContent", (RenderFragment)RenderPage);
        builder.CloseComponent();
    }

    private void RenderPage(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(4);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(titleBuilder => titleBuilder.AddContent(6, Title)));
        builder.CloseComponent();

        // Sequence numbers are constant literals so the renderer's diff can match frames between
        // renders; within one builder they must stay unique and increasing, and gaps are allowed.
        builder.OpenElement(8, "div");
        builder.AddAttribute(9, "class", "component configure-team");

        builder.OpenComponent<ComponentHeader>(11);
        builder.AddComponentParameter(12, "HeaderType", HeaderType.ComponentContainer);
        builder.AddComponentParameter(13, "Closeable", true);
        // The header's close control does the same thing as the Cancel button.
        builder.AddComponentParameter(14, "OnClose", EventCallback.Factory.Create(this, Cancel));
        builder.AddAttribute(15, "ChildContent", (RenderFragment)RenderHeader);
        builder.CloseComponent();

        builder.OpenComponent<TelerikForm>(28);
        builder.AddComponentParameter(29, "Model", team);
        builder.AddComponentParameter(30, "Class", "editor");
        // OnSubmit fires for both valid and invalid forms, which is why Save checks the validation
        // messages itself.
        builder.AddComponentParameter(31, "OnSubmit", EventCallback.Factory.Create<EditContext>(this, Save));
        builder.AddAttribute(32, "FormItems", (RenderFragment)RenderFormItems);
        builder.AddAttribute(79, "FormButtons", (RenderFragment)RenderFormButtons);
        builder.AddAttribute(92, "FormValidation", (RenderFragment)RenderFormValidation);
        // Assigns FormRef once the form has rendered, which Save depends on.
        builder.AddComponentReferenceCapture(95, form => FormRef = form as TelerikForm);
        builder.CloseComponent();

        builder.CloseElement();

        builder.OpenComponent<TelerikDialog>(97);
        builder.AddComponentParameter(98, "Width", "45rem");
        builder.AddComponentParameter(99, "Height", "45rem");
        builder.AddComponentParameter(100, "Title", ChangelogNameLabel);
        builder.AddComponentParameter(101, "Visible", showChangelog);
        builder.AddComponentParameter(102, "VisibleChanged", EventCallback.Factory.Create<bool>(this, visible => { showChangelog = visible; }));
        builder.AddAttribute(103, "DialogContent", (RenderFragment)RenderChangelog);
        builder.CloseComponent();
    }

    private void RenderHeader(RenderTreeBuilder builder)
    {
        builder.AddContent(16, Title);

        // A team with no id has no history, so the header stops after the title and shows no
        // changelog button.
        if (!team.Id.HasValue)
            return;

        // The tooltip finds its target by CSS selector, so this selector has to match the button
        // Id set below.
        builder.OpenComponent<TelerikTooltip>(17);
        builder.AddComponentParameter(18, "TargetSelector", "#changelog-btn");
        builder.AddComponentParameter(19, "Position", TooltipPosition.Top);
        builder.CloseComponent();

        builder.OpenComponent<TelerikButton>(21);
        builder.AddComponentParameter(22, "Id", "changelog-btn");
        builder.AddComponentParameter(23, "Title", "Changelog");
        builder.AddComponentParameter(24, "Class", "btn btn-customer-link btn-changelog");
        builder.AddComponentParameter(25, "Icon", (FontIcon)400);
        builder.AddComponentParameter(26, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => { showChangelog = !showChangelog; }));
        builder.CloseComponent();
    }

    private void RenderFormItems(RenderTreeBuilder builder)
    {
        builder.OpenComponent<FormItem>(33);
        builder.AddComponentParameter(34, "LabelText", NameLabel);
        // Field is a property name given as a string, matched at runtime against the model, so
        // renaming a property on the team breaks it silently.
        builder.AddComponentParameter(35, "Field", "Name");
        builder.AddComponentParameter(36, "Hint", "");
        builder.CloseComponent();

        builder.OpenComponent<FormItem>(38);
        builder.AddComponentParameter(39, "LabelText", SequenceLabel);
        builder.AddComponentParameter(40, "Field", "SortOrder");
        builder.CloseComponent();

        builder.OpenComponent<FormItem>(42);
        builder.AddComponentParameter(43, "LabelText", ActiveLabel);
        builder.AddComponentParameter(44, "Field", "IsActive");
        builder.CloseComponent();

        builder.OpenComponent<FormItem>(46);
        builder.AddAttribute(47, "Template", (RenderFragment)RenderMembers);
        builder.CloseComponent();

        builder.OpenComponent<FormItem>(65);
        builder.AddAttribute(66, "Template", (RenderFragment)RenderSupervisors);
        builder.CloseComponent();
    }

    private void RenderMembers(RenderTreeBuilder builder)
    {
        // The expression tells ValidationMessage which model field's messages to show.
        Expression<Func<uint[]>> membersField = () => team.MemberUserIds;

        builder.OpenElement(48, "label");
        builder.AddAttribute(49, "for", "members");
        builder.AddAttribute(50, "class", "k-label k-form-label");
        builder.AddContent(52, MembersLabel);
        builder.CloseElement();

        builder.OpenComponent<UserPicker>(54);
        builder.AddComponentParameter(55, "SelectedUserIds", team.MemberUserIds);
        builder.AddComponentParameter(56, "SelectedUserIdsChanged", EventCallback.Factory.Create<uint[]>(this, MemberUserIdsChanged));
        // Uses the failure color once Save has flagged a validation error, and black otherwise.
        builder.AddComponentParameter(57, "BorderColor", membersValidationFailed ? "#d51923" : "black");
        builder.CloseComponent();

        builder.OpenElement(59, "div");
        builder.AddAttribute(60, "class", "member-validation");
        builder.OpenComponent<ValidationMessage<uint[]>>(62);
        builder.AddComponentParameter(63, "For", membersField);
        builder.CloseComponent();
        builder.CloseElement();
    }

    private void RenderSupervisors(RenderTreeBuilder builder)
    {
        Expression<Func<uint[]>> supervisorsField = () => team.SupervisorUserIds;

        builder.OpenElement(67, "label");
        builder.AddAttribute(68, "for", "supervisors");
        builder.AddAttribute(69, "class", "k-label k-form-label");
        builder.AddContent(71, SupervisorsLabel);
        builder.CloseElement();

        builder.OpenComponent<UserPicker>(73);
        builder.AddComponentParameter(74, "SelectedUserIds", team.SupervisorUserIds);
        // Supervisors are written back inline and have no failure flag, so their border never
        // changes color.
        builder.AddComponentParameter(75, "SelectedUserIdsChanged", EventCallback.Factory.Create<uint[]>(this, ids => { team.SupervisorUserIds = ids; }));
        builder.CloseComponent();

        builder.OpenComponent<ValidationMessage<uint[]>>(77);
        builder.AddComponentParameter(78, "For", supervisorsField);
        builder.CloseComponent();
    }

    private void RenderFormButtons(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TelerikButton>(80);
        // A submit button sends the form's OnSubmit, which calls Save.
        builder.AddComponentParameter(81, "ButtonType", ButtonType.Submit);
        builder.AddComponentParameter(82, "ThemeColor", "primary");
        builder.AddAttribute(83, "ChildContent", (RenderFragment)(saveBuilder => saveBuilder.AddContent(84, SaveLabel)));
        builder.CloseComponent();

        builder.OpenComponent<TelerikButton>(86);
        // A plain button type keeps Cancel from submitting the form.
        builder.AddComponentParameter(87, "ButtonType", ButtonType.Button);
        builder.AddComponentParameter(88, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Cancel));
        builder.AddComponentParameter(89, "ThemeColor", "base");
        builder.AddAttribute(90, "ChildContent", (RenderFragment)(cancelBuilder => cancelBuilder.AddContent(91, CancelLabel)));
        builder.CloseComponent();
    }

    private void RenderFormValidation(RenderTreeBuilder builder)
    {
        builder.OpenComponent<FluentValidationValidator>(93);
        // Hands over the validator built in OnInitializedAsync, which has to exist before the
        // first render.
        builder.AddComponentParameter(94, "Validator", validator);
        builder.CloseComponent();
    }

    private void RenderChangelog(RenderTreeBuilder builder)
    {
        builder.OpenComponent<ChangeLogUI>(104);
        builder.AddComponentParameter(105, "Topic", ChangeLogTopic.Team);
        // The change log is looked up by the route's team id and shown under the team topic.
        builder.AddComponentParameter(106, "RecordId", (uint?)TeamId.Value);
        builder.CloseComponent();
    }
    #endregion Rendering
}
