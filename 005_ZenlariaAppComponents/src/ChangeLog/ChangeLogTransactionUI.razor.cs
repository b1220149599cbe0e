/*
 * Code-behind for showing one change-log transaction, with a collapsed flag and two string
 * localizers: the general one and the changelog model resource.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Helper;
using Zenlaria.Shared.Api.Models.ChangeLog;
using Telerik.FontIcons;

namespace Zenlaria.App.Components.ChangeLog;

public partial class ChangeLogTransactionUI {

	[Parameter]
	public ChangeLogTransaction Transaction { get; set; }

	[Inject]
	private IStringLocalizer<Lang> Lang { get; set; }

	[Inject]
	private IStringLocalizer<Zenlaria.Shared.Api.Models.ResourceFiles.Changelog> ChangelogStrings { get; set; }

	private bool collapsed = false;
}
