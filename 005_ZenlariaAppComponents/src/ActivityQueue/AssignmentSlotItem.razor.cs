/*
 * Renders one assignment slot of an activity topic item and lets the current user assign, reassign
 * or clear the slot's user. A UserPickerContext, limited to one user and to the slot's team, holds
 * the selection. The self-assign action, the remove icon and the picker window all work on that
 * selection instead of calling the service. The SelectedUsersChanged handler is the one place that
 * updates the slot and calls ActivityQueueService.Assign, and an empty selection means unassign.
 * The current user's id, read once at initialization, decides whether an assigned slot can be
 * cleared.
 */
using System;
using System.Linq;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using System.Threading.Tasks;
using Telerik.Blazor.Components;
using Telerik.FontIcons;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.Users;
using Zenlaria.Shared.Api.Models.Administration;
using Zenlaria.Shared.Api.Models.User;
using Zenlaria.Shared.Api.Models.ActivityQueue;
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.App.Components.ActivityQueue
{
    public class AssignmentSlotItem : ComponentBase
    {
		[Inject] private IStringLocalizer<Lang> Lang { get; set; }
        [Inject] private IUserProvider UserProvider { get; set; }
        [Inject] private ITeamProvider TeamProvider { get; set; }
        [Inject] private IUserService UserService { get; set; }
        [Inject] private IActivityQueueService ActivityQueueService { get; set; }

        [Parameter] public ActivityTopic Topic { get; set; }
        [Parameter] public uint TopicItemId { get; set; }
        [Parameter] public ActivityAssignmentSlot AssignmentSlot { get; set; }

        /// <summary>
        /// Added as a valueless attribute to every element rendered here, so the component's
        /// isolated CSS rules match them.
        /// </summary>
        private const string CssScope = "b-sl0v3o43bt";

        UserPickerContext userPickerContext;
        bool isPickerVisible;
        /// <summary>
        /// The current user's id, or 0 if the user has none; only CanUnassign reads it.
        /// </summary>
        uint userId;

        string assignmentAssignText => Lang["assignment_assign"];
        string assignmentAssignSelfText => Lang["assignment_assign_self"];
        bool hasSelectedUser => AssignmentSlot.UserId.HasValue;
        string userPickerWindowTitle => $"Assign To {AssignmentSlot.Name} from {AssignmentSlot.TeamName}";
        /// <summary>
        /// Anyone allowed to assign others can clear an assigned slot; otherwise only the user it
        /// is assigned to can. With slot user 7 and CanAssignToOthers false, current user 7 gets
        /// true and user 9 gets false, so user 9 sees the name without the remove icon.
        /// </summary>
        bool CanUnassign
        {
            get
            {
                if (!hasSelectedUser)
                    return false;

                if (AssignmentSlot.CanAssignToOthers)
                    return true;

                return AssignmentSlot.UserId == userId;
            }
        }

        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();

            User user = await UserService.GetUser();
            userId = user.UserId.GetValueOrDefault();

            userPickerContext = new UserPickerContext(UserProvider, TeamProvider);
            // One user per slot, which is why the change handler looks only at the first selected
            // user.
            userPickerContext.Selection.SelectionLimit = 1;
            userPickerContext.Search.SelectedTeamId = AssignmentSlot.TeamId;
            // Handlers are attached before the initial selection is set. If that selection raises
            // SelectedUsersChanged, the handler finds the slot's own user and returns without
            // calling Assign.
            userPickerContext.Selection.SelectedUsersChanged += Selection_SelectedUsersChanged;
            userPickerContext.Selection.BusyChanged += Selection_BusyChanged;

            if (AssignmentSlot is not null && AssignmentSlot.IsAssigned)
                await userPickerContext.Selection.SetSelection(new uint[] { AssignmentSlot.UserId.Value });
        }

        void Selection_BusyChanged(object sender, EventArgs e)
        {
            StateHasChanged();
        }

        /// <summary>
        /// Declared async void because it is an event handler; exceptions thrown by Assign are
        /// caught below.
        /// </summary>
        async void Selection_SelectedUsersChanged(object sender, SelectedUsersChangedEventArgs e)
        {
            // The selection is limited to one user, so the first user is the whole selection. An
            // empty selection gives null, which is then passed to Assign to clear the slot.
            var user = e.Users.FirstOrDefault();
            // Returns early when the selection already matches the slot, such as the initial
            // selection, re-selecting the same user or emptying an unassigned slot, so Assign is
            // not called again.
            if (AssignmentSlot.UserId == user?.UserId)
                return;

            // The slot is updated and re-rendered before the service call completes; if the call
            // fails, the slot shows its stored user again, and an unassigned user goes back into the
            // picker, so the slot can still be unassigned.
            var storedUserId = AssignmentSlot.UserId;
            var storedUserFullName = AssignmentSlot.UserFullName;
            AssignmentSlot.UserId = user?.UserId;
            AssignmentSlot.UserFullName = user?.FullName;
            StateHasChanged();
            try
            {
                await ActivityQueueService.Assign(Topic, TopicItemId, AssignmentSlot.SlotGuid, AssignmentSlot.UserId);
            }
            catch (Exception)
            {
                AssignmentSlot.UserId = storedUserId;
                AssignmentSlot.UserFullName = storedUserFullName;
                if (user is null && storedUserId is not null)
                    userPickerContext.Selection.AddSelection(new UserSearchUser { UserId = storedUserId.Value, FullName = storedUserFullName });
                StateHasChanged();
            }
        }

        /// <summary>
        /// Assigns through the picker selection rather than directly, so the change handler makes
        /// the service call and handles rollback; the current user must have a UserId.
        /// </summary>
        public async Task AssignToSelf()
        {
            var user = await UserService.GetUser();
            await userPickerContext.Selection.SetSelection(new uint [] { user.UserId.Value });
        }

        /// <summary>
        /// Only shows the picker window; choosing a user there changes the selection, and the
        /// change handler then saves it.
        /// </summary>
        public void OpenAssignment()
        {
            isPickerVisible = true;
        }

        /// <summary>
        /// Clears the slot by emptying the selection, after which the change handler calls Assign
        /// with no user. If the picker holds no user, nothing happens.
        /// </summary>
        Task RemoveAssignment()
        {
            var selectedUser = userPickerContext.Selection.SelectedUsers.FirstOrDefault();
            if (selectedUser is not null)
                userPickerContext.Selection.RemoveSelection(selectedUser);

            return Task.CompletedTask;
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "assignment-slot-item");
            builder.AddAttribute(2, CssScope);

            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "assignment-slot-item-name");
            builder.AddAttribute(5, CssScope);
            builder.AddContent(6, AssignmentSlot.Name);
            builder.CloseElement();

            // Branch order matters: an assigned slot always shows its user, and for an unassigned
            // slot self-assignment comes before assigning others. A slot that allows both shows
            // only the self-assign action, and a slot that allows neither shows just its name.
            if (hasSelectedUser)
            {
                if (CanUnassign)
                {
                    builder.OpenElement(7, "div");
                    builder.AddAttribute(8, "class", "assignment-slot-item-user");
                    builder.AddAttribute(9, CssScope);
                    builder.AddContent(10, AssignmentSlot.UserFullName);
                    builder.AddContent(11, " ");
                    builder.OpenElement(12, "span");
                    // Clicking the remove icon empties the picker selection through
                    // RemoveAssignment.
                    builder.AddAttribute(13, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, RemoveAssignment));
                    builder.AddAttribute(14, CssScope);
                    builder.OpenComponent<TelerikFontIcon>(15);
                    builder.AddComponentParameter(16, "Icon", (FontIcon?)FontIcon.XOutline);
                    builder.CloseComponent();
                    builder.CloseElement();
                    builder.CloseElement();
                }
                else
                {
                    builder.OpenElement(17, "div");
                    builder.AddAttribute(18, "class", "assignment-slot-item-user");
                    builder.AddAttribute(19, CssScope);
                    builder.AddContent(20, AssignmentSlot.UserFullName);
                    builder.CloseElement();
                }
            }
            else if (AssignmentSlot.CanAssignToSelf)
            {
                builder.OpenElement(21, "div");
                builder.AddAttribute(22, "class", "assignment-slot-item-action");
                builder.AddAttribute(23, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, AssignToSelf));
                builder.AddAttribute(24, CssScope);
                builder.OpenComponent<TelerikFontIcon>(25);
                builder.AddComponentParameter(26, "Icon", (FontIcon?)FontIcon.Plus);
                builder.AddComponentParameter(27, "ThemeColor", "primary");
                builder.CloseComponent();
                builder.AddContent(28, " ");
                builder.AddContent(29, assignmentAssignSelfText);
                builder.CloseElement();
            }
            else if (AssignmentSlot.CanAssignToOthers)
            {
                builder.OpenElement(30, "div");
                builder.AddAttribute(31, "class", "assignment-slot-item-action");
                builder.AddAttribute(32, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OpenAssignment));
                builder.AddAttribute(33, CssScope);
                builder.OpenComponent<TelerikFontIcon>(34);
                builder.AddComponentParameter(35, "Icon", (FontIcon?)FontIcon.Plus);
                builder.AddComponentParameter(36, "ThemeColor", "primary");
                builder.CloseComponent();
                builder.AddContent(37, " ");
                builder.AddContent(38, assignmentAssignText);
                builder.CloseElement();
            }

            builder.CloseElement();

            // Whitespace markup between the slot element and the picker window.
            builder.AddMarkupContent(39, "\r\n\r\n");

            // The picker window is always part of the render tree. isPickerVisible, set by
            // OpenAssignment and updated through VisibleChanged, decides whether it is shown.
            builder.OpenComponent<UserPickerWindow>(40);
            builder.AddComponentParameter(41, "Context", userPickerContext);
            builder.AddComponentParameter(42, "Title", userPickerWindowTitle);
            // Role, type and team filters are hidden, so searches stay within the team set on the
            // context at initialization.
            builder.AddComponentParameter(43, "UserRoleSelectionVisible", false);
            builder.AddComponentParameter(44, "UserTypeSelectionVisible", false);
            builder.AddComponentParameter(45, "TeamSelectionVisible", false);
            builder.AddComponentParameter(46, "Visible", isPickerVisible);
            builder.AddComponentParameter(47, "VisibleChanged", EventCallback.Factory.Create<bool>(this, (bool value) => { isPickerVisible = value; }));
            builder.CloseComponent();
        }
    }
}
