/*
 * Drives a navigation sidebar made of three sliding panels for the main menu plus a separate
 * profile drawer. Each folder click rebuilds a flattened list. Top-level items stay in panel one,
 * a level-1 folder opens panel two, and the Language item or search results fill panel three. The
 * drawerNClass strings decide which panel shows or slides in. Items with a URL either navigate
 * here (legacy .aspx pages map under /nav/classic) or go to the parent through UrlChanged, and the
 * menu is then reset from the list captured at initialization. Color mode is read from the stored
 * preference on start and written back when changed.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.Models;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Shared.Api.Models.User;
using Telerik.FontIcons;

namespace Zenlaria.App.Components.Navigation;

public partial class MainNavComp
{
    /// <summary>
    /// The list the main drawer currently shows; handlers replace it with filtered copies as the
    /// user drills in, while originalMenu keeps the list received at initialization.
    /// </summary>
    [Parameter]
    public List<DrawerItem> Menu { get; set; } = [];
    /// <summary>
    /// Backs the second panel, filled when a level-1 item with children is selected.
    /// </summary>
    public List<DrawerItem> Menu2 { get; set; } = [];
    /// <summary>
    /// Backs the third panel, holding either the Language branch or search results.
    /// </summary>
    public List<DrawerItem> Menu3 { get; set; } = [];
    /// <summary>
    /// Always a single root item, rebuilt by GenerateProfileMenu.
    /// </summary>
    public List<DrawerItem> ProfileMenu { get; set; } = [];
    [Parameter]
    public User User { get; set; } = null!;
    [Parameter]
    public int WindowsSizeToCollapse { get; set; }
    [Parameter]
    public EventCallback<string> UrlChanged { get; set; }

    [Inject]
    IStringLocalizer<Lang> Lang { get; set; } = null!;
    [Inject]
    IJSRuntime Js { get; set; } = null!;
    [Inject]
    NavigationManager NavigationManager { get; set; } = null!;
    [Inject]
    IUserService UserService { get; set; } = null!;

    /// <summary>
    /// Set by the markup; ToggleDrawer dereferences DrawerRef and ProfileDrawerRef, so both must be
    /// bound before it runs.
    /// </summary>
    public TelerikDrawer<DrawerItem>? DrawerRef { get; set; }
    public TelerikDrawer<DrawerItem>? DrawerRef2 { get; set; }
    public TelerikDrawer<DrawerItem>? DrawerRef3 { get; set; }
    public TelerikDrawer<DrawerItem>? ProfileDrawerRef { get; set; }
    public string Url { get; set; } = null!;
    public DrawerItem? SelectedItem { get; set; }
    private string searchString = string.Empty;
    /// <summary>
    /// Panel classes: empty shows a panel, "hidden" hides it, "slide-left" animates it in.
    /// </summary>
    private string drawer1Class = string.Empty;
    private string drawer2Class = "hidden";
    private string drawer3Class = "hidden";
    public bool Expanded { get; set; } = true;
    public bool ProfileExpanded { get; set; } = true;

    /// <summary>
    /// Records which panel was visible when the drawer collapsed: "1" means panel one was hidden,
    /// and panel two is restored on expand; "2" means panel one was showing, and it slides back in.
    /// </summary>
    private string? menuOpened;
    private List<DrawerItem>? originalMenu;
    private List<CompanyMessage>? companyMessages;

    private bool colorMode;
    /// <summary>
    /// Setting this pushes the theme to the page and stores the preference through
    /// SetColorModeValues.
    /// </summary>
    private bool ColorMode
    {
        get => colorMode;
        set
        {
            colorMode = value;
            SetColorModeValues(value);
        }
    }

    protected override void OnInitialized()
    {
        if (UserService.GetColorMode() == "Dark")
        {
            // Assigns the backing field so startup neither calls switchColorMode nor writes the
            // preference back.
            colorMode = true;
        }

        // Keeps the parameter's list reference so resets can restore the top-level menu; the items
        // are the same objects, so their Expanded flags carry over.
        originalMenu = Menu;
        GenerateProfileMenu();
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (firstRender)
        {
            // JS interop is used only after the first render; getMediaSize supplies the width
            // compared below.
            var size = await Js.InvokeAsync<WindowSize>("getMediaSize");

            if (size.Width <= WindowsSizeToCollapse)
            {
                Expanded = false;
            }
        }
    }

    /// <summary>
    /// Rebuilds the profile menu from scratch: one root item named after the user (or "User" when
    /// the name is blank) with its children; Language is offered only to Zenlaria users.
    /// </summary>
    private void GenerateProfileMenu()
    {
        DrawerItem item = new()
        {
            Text = !string.IsNullOrWhiteSpace(User?.Fullname) ? User.Fullname : Lang["User"],
            Icon = FontIcon.UserCircle
        };

        List<DrawerItem> menuItems = [];
        menuItems.Add(new DrawerItem { Text = Lang["My Profile"], Url = "/classic/edit_profile" });

        // A null user counts as not a Zenlaria user, so the Language entry is left out.
        if (User?.IsZenlariaUser ?? false)
        {
            menuItems.Add(new DrawerItem { Text = Lang["Language"] });
        }

        menuItems.Add(new DrawerItem { Text = Lang["Color Mode"] });
        menuItems.Add(new DrawerItem { Text = Lang["Log Out"], Url = "/login/true" });

        item.Children = menuItems;
        ProfileMenu = [item];
    }

    /// <summary>
    /// True means Dark: the page theme switches through JS and the same word is stored under "Color
    /// Mode".
    /// </summary>
    private async Task SetColorModeValues(bool value)
    {
        if (value)
        {
            await Js.InvokeVoidAsync("switchColorMode", "Dark");
            await UserService.SetPreference("Color Mode", "Dark");
        }
        else
        {
            await Js.InvokeVoidAsync("switchColorMode", "Light");
            await UserService.SetPreference("Color Mode", "Light");
        }
    }

    /// <summary>
    /// Collapses or expands the main and profile drawers together. On collapse it records the
    /// visible panel and resets to panel one; on expand it restores the recorded panel. Company
    /// messages are fetched once and cached, and if any exist the top bar script runs after every
    /// toggle.
    /// </summary>
    public async Task ToggleDrawer()
    {
        // Expanded here is the state before toggling, so this is the collapse path.
        if (DrawerRef.Expanded)
        {
            menuOpened = null;
            if (drawer1Class == "hidden")
                menuOpened = "1";
            else if (drawer2Class == "hidden")
                menuOpened = "2";

            drawer1Class = string.Empty;
            drawer2Class = "hidden";
            drawer3Class = "hidden";
            Expanded = false;
        }
        else if (!string.IsNullOrWhiteSpace(menuOpened))
        {
            switch (menuOpened)
            {
                case "1":
                    drawer1Class = "hidden";
                    drawer2Class = "slide-left";
                    break;
                case "2":
                    drawer1Class = "slide-left";
                    drawer2Class = "hidden";
                    break;
                default:
                    // Any other value resets panels, search text and the menu, so reopening lands
                    // on the top-level list.
                    drawer1Class = string.Empty;
                    drawer2Class = "hidden";
                    drawer3Class = "hidden";
                    searchString = string.Empty;
                    Menu = originalMenu ?? [];
                    break;
            }
        }

        // Both drawers toggle concurrently so the profile drawer follows the main one.
        await Task.WhenAll([DrawerRef.ToggleAsync(), ProfileDrawerRef.ToggleAsync()]);

        // Null means not fetched yet; an empty list is cached and not fetched again, but a null
        // result is fetched again on the next toggle.
        if (companyMessages == null)
        {
            companyMessages = await UserService.GetCompanyMessages();
        }

        if (companyMessages != null && companyMessages.Count() > 0)
        {
            await Js.InvokeVoidAsync("setCompanyMessageTopBar");
        }
    }

    /// <summary>
    /// Routes a clicked main-menu item, checking in order: Log Out, .aspx pages, any other URL,
    /// then items without a URL, which act as folders and expand.
    /// </summary>
    public async void OnItemSelect(DrawerItem selectedItem)
    {
        bool needToToggleDrawer = false;
        Url = selectedItem.Url;
        searchString = string.Empty;

        if (selectedItem.Text == "Log Out")
        {
            await UrlChanged.InvokeAsync(Url);
        }
        else if (Url.Contains("aspx"))
        {
            if (!Url.StartsWith('/'))
            {
                Url = "/" + Url;
            }

            // Example: "Reports/List.aspx" becomes "/Reports/List.aspx", then
            // "/nav/classic/Reports/List".
            string newUrl = "/nav/classic" + Url;
            newUrl = newUrl.Replace(".aspx", string.Empty);
            NavigationManager.NavigateTo(newUrl, false, false);
            ClearExpandedItems();
        }
        else if (!string.IsNullOrWhiteSpace(Url))
        {
            if (!Url.StartsWith('/'))
            {
                Url = "/" + Url;
            }

            // Example: "home" becomes "/home", then "/nav/home", which is passed to the parent.
            string newUrl = "/nav" + Url;
            searchString = string.Empty;
            await UrlChanged.InvokeAsync(newUrl);
            ClearExpandedItems();
        }
        else
        {
            // Clicking a folder while collapsed expands the drawer; menuOpened is cleared so
            // ToggleDrawer keeps the panel chosen below instead of restoring an older one.
            if (!Expanded)
            {
                Expanded = true;
                needToToggleDrawer = true;
                menuOpened = null;
            }

            selectedItem.Expanded = !selectedItem.Expanded;
            // Each branch builds a new flattened list in which an expanded selected item is
            // followed directly by its children.
            List<DrawerItem> newMenu = [];

            if (selectedItem.Text == Lang["Language"])
            {
                // Keeps items at or below the selected level but drops its siblings. Example:
                // selecting level-1 "Sales" with children A and B yields Sales, A, B plus any
                // deeper items; level-0 items are filtered out.
                foreach (var item in Menu.Where(x => x.Level >= selectedItem.Level))
                {
                    if (item.Level != selectedItem.Level || item == selectedItem)
                    {
                        newMenu.Add(item);
                    }

                    if (item == selectedItem && selectedItem.Expanded && item.Children?.Any() == true)
                    {
                        foreach (var child in item.Children)
                        {
                            newMenu.Add(child);
                        }
                    }

                    // Collapses every other item except the selected item's parent, whose Children
                    // contain it.
                    if (item != selectedItem && item.Children?.Contains(selectedItem) != true)
                    {
                        item.Expanded = false;
                    }
                }

                Menu3 = newMenu;
                drawer1Class = "hidden";
                drawer2Class = "hidden";
                drawer3Class = "slide-left";
            }
            else if (selectedItem.Level == 1 && selectedItem.Children.Count() != 0)
            {
                foreach (var item in Menu.Where(x => x.Level >= selectedItem.Level))
                {
                    if (item.Level != selectedItem.Level || item == selectedItem)
                    {
                        newMenu.Add(item);
                    }

                    if (item == selectedItem && selectedItem.Expanded && item.Children?.Any() == true)
                    {
                        foreach (var child in item.Children)
                        {
                            newMenu.Add(child);
                        }
                    }

                    if (item != selectedItem && item.Children?.Contains(selectedItem) != true)
                    {
                        item.Expanded = false;
                    }
                }

                Menu2 = newMenu;
                drawer1Class = "hidden";
                drawer2Class = "slide-left";
                drawer3Class = "hidden";
            }
            else
            {
                // Other folders expand inside panel one. Items at or above the selected level
                // stay, so selecting level-0 "Admin" with children X and Y inserts X and Y after
                // Admin; a second click flips Expanded and removes them.
                SelectedItem = selectedItem;

                foreach (var item in Menu.Where(x => x.Level <= selectedItem.Level))
                {
                    newMenu.Add(item);

                    if (item == selectedItem && selectedItem.Expanded && item.Children?.Any() == true)
                    {
                        foreach (var child in item.Children)
                        {
                            newMenu.Add(child);
                        }
                    }

                    if (item != selectedItem && item.Children?.Contains(selectedItem) != true)
                    {
                        item.Expanded = false;
                    }
                }

                Menu = newMenu;
            }

            if (needToToggleDrawer)
            {
                await ToggleDrawer();
            }
        }
    }

    /// <summary>
    /// Same routing for the profile drawer, except .aspx targets keep their path. Away from the
    /// root they are navigated to with the extension stripped; at the root the iframe reloads and
    /// the parent is told. Clicking the expanded root rebuilds the profile menu, dropping its shown
    /// children.
    /// </summary>
    public void OnProfileItemSelect(DrawerItem selectedItem)
    {
        Url = selectedItem.Url;
        searchString = string.Empty;

        if (selectedItem.Text == "Log Out")
        {
            UrlChanged.InvokeAsync(Url);
        }
        else if (Url.Contains("aspx"))
        {
            // NavigationManager.Uri equals BaseUri only when the app is at its root address.
            if (NavigationManager.Uri != NavigationManager.BaseUri)
            {
                Url = Url.Replace(".aspx", string.Empty);
                NavigationManager.NavigateTo(Url, false, false);
            }
            else
            {
                Js.InvokeVoidAsync("reloadIframe", Url);
                UrlChanged.InvokeAsync(Url);
            }
        }
        else if (!string.IsNullOrWhiteSpace(Url))
        {
            searchString = string.Empty;
            UrlChanged.InvokeAsync(Url);
        }
        else if (selectedItem.Level == 0 && selectedItem.Expanded)
        {
            GenerateProfileMenu();
        }
        else
        {
            selectedItem.Expanded = !selectedItem.Expanded;
            List<DrawerItem> newMenu = [];

            if (selectedItem.Text == Lang["Language"])
            {
                // The Language branch keeps only the Language item itself, without children.
                foreach (var item in ProfileMenu.Where(x => x.Level >= selectedItem.Level))
                {
                    if (item == selectedItem)
                    {
                        newMenu.Add(item);
                    }
                }

                ProfileMenu = newMenu;
            }
            else if (selectedItem.Level == 1 && selectedItem.Children.Count() != 0)
            {
                foreach (var item in ProfileMenu.Where(x => x.Level >= selectedItem.Level))
                {
                    if (item.Level != selectedItem.Level || item == selectedItem)
                    {
                        newMenu.Add(item);
                    }

                    if (item == selectedItem && selectedItem.Expanded && item.Children?.Any() == true)
                    {
                        foreach (var child in item.Children)
                        {
                            newMenu.Add(child);
                        }
                    }

                    if (item != selectedItem && item.Children?.Contains(selectedItem) != true)
                    {
                        item.Expanded = false;
                    }
                }

                ProfileMenu = newMenu;
            }
            else
            {
                SelectedItem = selectedItem;

                foreach (var item in ProfileMenu.Where(x => x.Level <= selectedItem.Level))
                {
                    newMenu.Add(item);

                    if (item == selectedItem && selectedItem.Expanded && item.Children?.Any() == true)
                    {
                        foreach (var child in item.Children)
                        {
                            newMenu.Add(child);
                        }
                    }

                    if (item != selectedItem && item.Children?.Contains(selectedItem) != true)
                    {
                        item.Expanded = false;
                    }
                }

                ProfileMenu = newMenu;
            }
        }
    }

    /// <summary>
    /// Top-level folders delegate matching to SearchList; top-level leaves match by
    /// case-insensitive substring.
    /// </summary>
    public List<DrawerItem> Search(string search)
    {
        List<DrawerItem> list = [];

        foreach (DrawerItem item in Menu)
        {
            if (item.Children.Any())
            {
                list.AddRange(item.SearchList(search));
            }
            else if (item.Text.ToLower().Contains(search.ToLower()))
            {
                list.Add(item);
            }
        }

        List<DrawerItem> newList = [];

        // A second pass keeps only leaves, so folders that SearchList returns never show as
        // results.
        foreach (DrawerItem item in list)
        {
            if (item.Children.Count() == 0)
            {
                newList.Add(item);
            }
        }

        return newList;
    }

    /// <summary>
    /// Rebuilds panel one from level-0 items only, marking the one whose text matches SelectedItem
    /// as expanded.
    /// </summary>
    public void BackHome()
    {
        List<DrawerItem> items = [];

        foreach (DrawerItem item in Menu)
        {
            if (item.Text == SelectedItem?.Text && item.Level == 0)
            {
                item.Expanded = true;
                items.Add(item);

                // Children are added only when that match is the same instance as SelectedItem and
                // it is expanded; each is added collapsed and only once.
                if (item == SelectedItem && SelectedItem.Expanded && item.Children?.Any() == true)
                {
                    foreach (var child in item.Children)
                    {
                        child.Expanded = false;

                        if (!items.Contains(child))
                        {
                            items.Add(child);
                        }
                    }
                }
            }
            else if (item.Level == 0)
            {
                items.Add(item);
            }
        }

        Menu = items;
        drawer1Class = "slide=right";
        drawer2Class = "hidden";
        drawer3Class = "hidden";
    }

    /// <summary>
    /// The regenerated root has no URL, so OnProfileItemSelect treats it as a folder, and its
    /// Expanded state picks the branch.
    /// </summary>
    public void BackHomeProfile()
    {
        GenerateProfileMenu();
        OnProfileItemSelect(ProfileMenu.Where(x => x.Level == 0).FirstOrDefault());
    }

    /// <summary>
    /// A blank query returns to panel one; any other text shows the deduplicated matches in panel
    /// three.
    /// </summary>
    public void OnSearch(string searchString)
    {
        this.searchString = searchString;

        if (string.IsNullOrWhiteSpace(searchString))
        {
            drawer1Class = string.Empty;
            drawer2Class = "hidden";
            drawer3Class = "hidden";
        }
        else
        {
            // Distinct drops entries that repeat across the folders searched.
            Menu3 = Search(searchString).Distinct().ToList();
            drawer1Class = "hidden";
            drawer2Class = "hidden";
            drawer3Class = string.Empty;
        }
    }

    /// <summary>
    /// Resets the menu, then reselects the given item so it opens from the top-level list.
    /// </summary>
    private void ClearExpandedItems(DrawerItem navigationItem)
    {
        ClearExpandedItems();
        OnItemSelect(navigationItem);
    }

    /// <summary>
    /// Restores the original list and clears Expanded three levels deep, because these shared items
    /// keep the flags set while drilling in; deeper levels are left as they are.
    /// </summary>
    private void ClearExpandedItems()
    {
        SelectedItem = null;
        Menu = originalMenu ?? [];

        // first level
        foreach (var item in Menu)
        {
            item.Expanded = false;

            if (item.Children.Any())
            {
                // second level
                foreach (var firstChild in item.Children)
                {
                    firstChild.Expanded = false;

                    if (firstChild.Children.Any())
                    {
                        // third level
                        foreach (var secondChild in firstChild.Children)
                        {
                            secondChild.Expanded = false;
                        }
                    }
                }
            }
        }

        drawer1Class = string.Empty;
        drawer2Class = "hidden";
        drawer3Class = "hidden";
        // Requests a re-render so the restored menu and reset panels show after navigation.
        StateHasChanged();
    }

    /// <summary>
    /// A plain tree node: text, URL, icon and nested Items.
    /// </summary>
    public class MenuItem
    {
        public string? Text { get; set; }
        public string? Url { get; set; }
        public string? Icon { get; set; }
        public List<MenuItem>? Items { get; set; }
    }
}
