/*
 * Shows one workflow assignment slot and lets the current user assign it to themselves, open a
 * picker to assign someone else, or remove the assignment. All three actions only change the
 * selection of a single-user UserPickerContext. Selection_SelectedUsersChanged then updates the
 * slot object in place, sends AssignWorkflowSlot to the server, and restores the previous user if
 * that call throws. OnInitializedAsync must run before any handler. It loads the current user's
 * id, builds the picker context for the slot's team, subscribes to its events and seeds the
 * selection with a user who is already assigned.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Telerik.Blazor.Components;
using Telerik.FontIcons;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.Services;
using Zenlaria.App.Components.Users;
using Zenlaria.Shared.Api.Models.Administration;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.Workflow.Components
{
    public class AssignmentSlotItem : ComponentBase
    {
        private static readonly FontIcon UnassignIcon = (FontIcon)140;
        private static readonly FontIcon AssignIcon = (FontIcon)141;

        /// <summary>
        /// Created in OnInitializedAsync and null until then; every action and the picker window
        /// depend on it.
        /// </summary>
        private UserPickerContext userPickerContext;
        private bool isPickerVisible = false;
        /// <summary>
        /// Id of the signed-in user, or 0 when the user record has no id.
        /// </summary>
        private uint userId;
        private string assignmentAssignText => Lang["assignment_assign"];
        private string assignmentAssignSelfText => Lang["assignment_assign_self"];
        /// <summary>
        /// Reads the slot's own UserId, not the picker selection, so rendering follows what the
        /// slot currently holds.
        /// </summary>
        private bool hasSelectedUser => AssignmentSlot.UserId.HasValue;
        private string userPickerWindowTitle => $"Assign To {AssignmentSlot.Name} from {AssignmentSlot.TeamName}";

        #region Injected

        [Inject]
        private IStringLocalizer<Lang> Lang { get; set; }

        [Inject]
        private IUserProvider UserProvider { get; set; }

        [Inject]
        private ITeamProvider TeamProvider { get; set; }

        [Inject]
        private IWorkflowProvider WorkflowProvider { get; set; }

        [Inject]
        private IUserService UserService { get; set; }

        #endregion

        #region UIParameters

        [Parameter]
        public WorkflowAssignmentSlot AssignmentSlot { get; set; }

        [Parameter]
        public uint WorkflowId { get; set; }

        #endregion

        #region LifecycleHandlers

        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();

            var currentUser = await UserService.GetUser();
            userId = currentUser.UserId.GetValueOrDefault();

            userPickerContext = new UserPickerContext(UserProvider, TeamProvider);
            // The picker holds at most one user, which is why the handler only looks at the first
            // selected user.
            userPickerContext.Selection.SelectionLimit = 1;
            // Searches are limited to the slot's team; the team choice is also hidden in the
            // window, so it cannot be changed.
            userPickerContext.Search.SelectedTeamId = AssignmentSlot.TeamId;
            // Subscribing before seeding the selection means SetSelection below may raise
            // SelectedUsersChanged. If it does, the handler returns early because the selected id
            // already equals the slot's UserId.
            userPickerContext.Selection.SelectedUsersChanged += Selection_SelectedUsersChanged;
            userPickerContext.Selection.BusyChanged += Selection_BusyChanged;

            if(AssignmentSlot?.IsAssigned == true)
            {
                await userPickerContext.Selection.SetSelection(new uint[] { AssignmentSlot.UserId.Value });
            }

        }

        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "div");
            __builder.AddAttribute(1, "class", "assignment-slot-item");
            __builder.OpenElement(2, "div");
            __builder.AddAttribute(3, "class", "assignment-slot-item-name");
            __builder.AddContent(4, AssignmentSlot.Name);
            __builder.CloseElement();

            // Branch order decides the view. An assigned slot shows the user's name, with a remove
            // icon when CanUnassign allows it. An unassigned slot offers self-assignment first,
            // then the picker for assigning others. If neither is allowed, only the slot name is
            // shown.
            if (hasSelectedUser)
            {
                if (CanUnassign)
                {
                    __builder.OpenElement(5, "div");
                    __builder.AddAttribute(6, "class", "assignment-slot-item-user");
                    __builder.AddContent(7, AssignmentSlot.UserFullName);
                    __builder.AddContent(8, " ");
                    __builder.OpenElement(9, "span");
                    __builder.AddAttribute(10, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, RemoveAssignment));
                    __builder.OpenComponent<TelerikFontIcon>(11);
                    __builder.AddComponentParameter(12, "Icon", (FontIcon?)UnassignIcon);
                    __builder.CloseComponent();
                    __builder.CloseElement();
                    __builder.CloseElement();
                }
                else
                {
                    __builder.OpenElement(13, "div");
                    __builder.AddAttribute(14, "class", "assignment-slot-item-user");
                    __builder.AddContent(15, AssignmentSlot.UserFullName);
                    __builder.CloseElement();
                }
            }
            else if (AssignmentSlot.CanAssignToSelf)
            {
                __builder.OpenElement(16, "div");
                __builder.AddAttribute(17, "class", "assignment-slot-item-action");
                __builder.AddAttribute(18, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, AssignToSelf));
                __builder.OpenComponent<TelerikFontIcon>(19);
                __builder.AddComponentParameter(20, "Icon", (FontIcon?)AssignIcon);
                __builder.AddComponentParameter(21, "ThemeColor", "primary");
                __builder.CloseComponent();
                __builder.AddContent(22, " ");
                __builder.AddContent(23, assignmentAssignSelfText);
                __builder.CloseElement();
            }
            else if (AssignmentSlot.CanAssignToOthers)
            {
                __builder.OpenElement(24, "div");
                __builder.AddAttribute(25, "class", "assignment-slot-item-action");
                __builder.AddAttribute(26, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OpenAssignment));
                __builder.OpenComponent<TelerikFontIcon>(27);
                __builder.AddComponentParameter(28, "Icon", (FontIcon?)AssignIcon);
                __builder.AddComponentParameter(29, "ThemeColor", "primary");
                __builder.CloseComponent();
                __builder.AddContent(30, " ");
                __builder.AddContent(31, assignmentAssignText);
                __builder.CloseElement();
            }

            __builder.CloseElement();
            __builder.AddMarkupContent(32, "\r\n\r\n");

            // The picker window is always in the render tree; isPickerVisible and the
            // VisibleChanged callback keep its visibility two-way bound.
            __builder.OpenComponent<UserPickerWindow>(33);
            __builder.AddComponentParameter(34, "Context", userPickerContext);
            __builder.AddComponentParameter(35, "Title", userPickerWindowTitle);
            __builder.AddComponentParameter(36, "UserRoleSelectionVisible", false);
            __builder.AddComponentParameter(37, "UserTypeSelectionVisible", false);
            __builder.AddComponentParameter(38, "TeamSelectionVisible", false);
            __builder.AddComponentParameter(39, "Visible", isPickerVisible);
            __builder.AddComponentParameter(40, "VisibleChanged", EventCallback.Factory.Create<bool>(this, (bool visible) => isPickerVisible = visible));
            __builder.CloseComponent();
        }

        #endregion


        #region Component Methods

        /// <summary>
        /// Re-renders so the picker's busy state is reflected while a selection change is
        /// processed.
        /// </summary>
        private void Selection_BusyChanged(object? sender, EventArgs e)
        {
            StateHasChanged();
        }

        private async void Selection_SelectedUsersChanged(object? sender, SelectedUsersChangedEventArgs e)
        {
            UserSearchUser? user = e.Users.FirstOrDefault();

            // Compares nullable ids. Slot 5 and selected 5 return here, and so does an unassigned
            // slot with an empty selection (null == null). This stops repeat or seeding events
            // from sending a request.
            if (AssignmentSlot.UserId == user?.UserId) { return; }

            // The previous user is kept so the catch block can restore it.
            uint? storedUserId = AssignmentSlot.UserId;
            string? storedUserFullName = AssignmentSlot.UserFullName;
            // An empty selection clears the slot, and the request is then sent with a null UserId,
            // which is the unassign case.
            AssignmentSlot.UserId = user?.UserId;
            AssignmentSlot.UserFullName = user?.FullName;            
            // Re-renders before the server call, so the change shows at once and is reverted only
            // on failure.
            StateHasChanged();

            AssignWorkflowSlot assignSlot = new AssignWorkflowSlot
            {
                SlotGuid = AssignmentSlot.SlotGuid,
                UserId = user?.UserId
            };

            // When AssignWorkflowSlot throws, the exception is handled here; this async void
            // handler never passes it to a caller.
            try
            {
                await WorkflowProvider.AssignWorkflowSlot(WorkflowId, assignSlot);
            }
            catch (Exception)
            {
                // The server did not store the change, so the slot shows its stored user again. An
                // unassigned user goes back into the picker, so the slot can still be unassigned.
                AssignmentSlot.UserId = storedUserId;
                AssignmentSlot.UserFullName = storedUserFullName;
                if (user is null && storedUserId is not null)
                {
                    userPickerContext.Selection.AddSelection(new UserSearchUser { UserId = storedUserId.Value, FullName = storedUserFullName });
                }
                StateHasChanged();
            }
        }

        /// <summary>
        /// Example: a slot assigned to user 7 with CanAssignToOthers false returns true when the
        /// current user is 7 and false when it is 8. With CanAssignToOthers true, any assigned slot
        /// can be cleared.
        /// </summary>
        private bool CanUnassign
        {
            get
            {
                if (!hasSelectedUser) { return false; };
                if (AssignmentSlot.CanAssignToOthers) { return true; }

                return AssignmentSlot.UserId == userId;
            }
        }


        /// <summary>
        /// Goes through the picker so that Selection_SelectedUsersChanged stays the single path
        /// that updates the slot and assigns it on the server.
        /// </summary>
        private Task AssignToSelf()
        {
            return userPickerContext.Selection.SetSelection(new uint[] { userId });
        }

        public void OpenAssignment()
        {
            // Only shows the window; choosing a user in it changes the selection, which goes
            // through Selection_SelectedUsersChanged.
            isPickerVisible = true;
        }

        /// <summary>
        /// Removes the first selected user, which with the single-user limit is the assigned one.
        /// If that raises SelectedUsersChanged with no users, the handler clears the slot on the
        /// server. An empty selection does nothing.
        /// </summary>
        private Task RemoveAssignment()
        {
            UserSearchUser? user = userPickerContext.Selection.SelectedUsers.FirstOrDefault();
            if (user is not null)
            {
                userPickerContext.Selection.RemoveSelection(user);
            }

            return Task.CompletedTask;
        }

        #endregion

    }
}
