/*
 * Filter panel for a change log that lets the user pick one user and a start and end date. Each
 * parameter pairs with a Changed callback, so each pick is written to the local property and then
 * reported to the parent. Submitting the form only raises OnFilterSubmitted and leaves any
 * querying to its handler. The user dropdown items are built from Users once, at initialization.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Shared.Api.Models.User;

namespace Zenlaria.App.Components.ChangeLog;

public partial class ChangeLogFilterUI {

	[Parameter]
	public IEnumerable<ApiUser> Users { get; set; }

	[Parameter]
	public ApiUser SelectedUser { get; set; }

	[Parameter]
	public EventCallback<ApiUser> SelectedUserChanged { get; set; }

	[Parameter]
	public DateTime? StartDate { get; set; }

	[Parameter]
	public EventCallback<DateTime?> StartDateChanged { get; set; }

	[Parameter]
	public DateTime? EndDate { get; set; }

	[Parameter]
	public EventCallback<DateTime?> EndDateChanged { get; set; }

	[Parameter]
	public EventCallback OnFilterSubmitted { get; set; }

	/// <summary>
	/// A new snapshot is built on every read, so changing the returned object does nothing; only
	/// assigning a whole EditForm writes back, and that raises no Changed callback.
	/// </summary>
	private EditForm editForm {
		get => new EditForm {
			SelectedUser = SelectedUser,
			StartDate = StartDate,
			EndDate = EndDate,
		};
		set {
			SelectedUser = value.SelectedUser;
			StartDate = value.StartDate;
			EndDate = value.EndDate;
		}
	}

	private bool collapsed = false;
	private List<DropdownData> userDropdownData = [];
	private uint? selectedUser = null;

	[Inject]
	private IUserService UserService { get; set; }

	[Inject]
	private IStringLocalizer<Lang> Lang { get; set; }


	protected override async Task OnInitializedAsync() {
		// Users with no DisplayName are listed as "Unknown"; the list is not rebuilt if Users
		// changes later.
		userDropdownData = Users.Select(item => new DropdownData {
			Value = item.UserId,
			Text = item.DisplayName ?? "Unknown"
		}).ToList();
		await base.OnInitializedAsync();
	}

	private async Task OnSelectedUserChanged(object value) {
		// A cleared dropdown gives null, so FirstOrDefault finds no match and the parent is told
		// the selection is null.
		selectedUser = (uint?)value;
		SelectedUser = Users.Where(user => user.UserId == selectedUser).FirstOrDefault();
		await SelectedUserChanged.InvokeAsync(SelectedUser);
	}

	private async Task OnStartDateChanged(DateTime? value) {
		StartDate = value;
		await StartDateChanged.InvokeAsync(StartDate);
	}

	private async Task OnEndDateChanged(DateTime? value) {
		EndDate = value;
		await EndDateChanged.InvokeAsync(EndDate);
	}

	private async Task OnSubmit() {
		await OnFilterSubmitted.InvokeAsync();
	}


	private class EditForm {
		public ApiUser SelectedUser { get; set; }
		public DateTime? StartDate { get; set; }
		public DateTime? EndDate { get; set; }
	}

	private class DropdownData {
		public uint Value { get; set; }
		public String Text { get; set; }
	}
}
