/*
 * Loads one page of change-log entries through the provider, either for a single record or as an
 * aggregate log. Each load uses the current topic, page, page size, selected user and date range.
 * The paging handlers store the new value and reload. The user list for filtering is taken from
 * each loaded log.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.App.Components.Providers;
using Zenlaria.Shared.Api.Models.ChangeLog;
using Zenlaria.Shared.Api.Models.User;

namespace Zenlaria.App.Components.ChangeLog;

public partial class ChangeLogUI {

	[Parameter]
	public ChangeLogTopic Topic { get; set; }

	[Parameter]
	public uint RecordId { get; set; } = 0;

	[Parameter]
	public bool IsAggregate { get; set; } = false;

	[Inject]
	private IStringLocalizer<Lang> Lang { get; set; }

	[Inject]
	private IChangeLogProvider ChangeLogProvider { get; set; }

	private bool loading = true;
	private global::Zenlaria.Shared.Api.Models.ChangeLog.ChangeLog log;
	private DateTime? startDate;
	private DateTime? endDate;
	private int page = 1;
	private int pageSize = 10;

	private ApiUser selectedUser;
	private IEnumerable<ApiUser> users;

	protected override async Task OnInitializedAsync() {
		// Without a topic, or a record id for a single record's log, there is nothing to query, so
		// loading stops and no log is rendered.
		if (Topic == default || (RecordId == default && !IsAggregate)) {
			loading = false;
			return;
		}
		await UpdatePage();
	}

	/// <summary>
	/// Only the page number changes; the page size and filters stay as they are.
	/// </summary>
	private async Task PageChanged(int page) {
		this.page = page;
		await UpdatePage();
	}

	private async Task PageSizeChanged(int pageSize) {
		this.pageSize = pageSize;
		await UpdatePage();
	}

	private async Task UpdatePage() {
		// loading stays true while the provider call is pending.
		loading = true;
		if (IsAggregate) {
			// The page number here starts at 1 but the provider takes a zero-based index, so page
			// 3 is sent as 2.
			log = await ChangeLogProvider.GetAggregateChangeLog(
				RecordId, page - 1, pageSize, selectedUser?.UserId, startDate, endDate, Topic);
		} else {
			log = await ChangeLogProvider.GetChangeLog(
				Topic, RecordId, page - 1, pageSize, selectedUser?.UserId, startDate, endDate);
		}
		// The filter's user list comes from the last loaded log.
		users = log.Users;
		loading = false;
	}
}
