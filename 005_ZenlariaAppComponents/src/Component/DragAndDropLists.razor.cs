/*
 * Keeps two Telerik list boxes in step: the source box shows Data, the selected box shows Value,
 * and items move between them by drag and drop or by transfer. Each handler copies the affected
 * sequences to lists, edits the copies, assigns them back to Data and Value, rebinds both boxes
 * and raises ValueChanged with the new Value. A drop within one box reorders it, while a drop or
 * transfer into the other box moves items across. A move that would empty the selected box is
 * refused with a warning notification, and Value is left as it was.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.ResourceFiles;

namespace Zenlaria.App.Components.Component;

public partial class DragAndDropLists<TItem>
{
    [Inject]
    private IStringLocalizer<Lang> ZenlariaLocalizer { get; set; }

    /// <summary>
    /// Ids of the two boxes; the handlers compare DestinationListBoxId against them to tell a
    /// reorder within a box from a move across.
    /// </summary>
    private readonly string sourceListBoxId = "source-listbox";
    private readonly string selectedListBoxId = "selected-listbox";

    [Parameter]
    public bool Enabled { get; set; } = true;

    [Parameter]
    public IEnumerable<TItem> Data { get; set; }

    [Parameter]
    public IEnumerable<TItem> Value { get; set; }

    [Parameter]
    public string DisplayFieldName { get; set; }

    [Parameter]
    public string Height { get; set; } = "240px";

    [Parameter]
    public EventCallback<IEnumerable<TItem>> ValueChanged { get; set; }

    public TelerikNotification Notification { get; set; }

    private IEnumerable<TItem> SelectedSourceItems { get; set; } =
        new List<TItem>();

    private IEnumerable<TItem> SelectedDestinationItems { get; set; } =
        new List<TItem>();

    /// <summary>
    /// Each of these lists holds only the other box's id.
    /// </summary>
    private List<string> SourceListBoxDropSources =>
        new() { selectedListBoxId };

    private List<string> SelectedListBoxDropSources =>
        new() { sourceListBoxId };

    private TelerikListBox<TItem> SourceListBox { get; set; }
    private TelerikListBox<TItem> SelectedListBox { get; set; }

    protected override void OnInitialized()
    {
        base.OnInitialized();
    }

    /// <summary>
    /// Handles a drop of an item dragged from the selected box. Only the first payload item is
    /// looked up in Value, and if it is not there nothing changes.
    /// </summary>
    private async Task OnSelectedDrop(ListBoxDropEventArgs<TItem> args)
    {
        // pick the payload item - assuming single selection mode
        var item = Value
            .Where(x => x.Equals(args.Payload.FirstOrDefault()))
            .FirstOrDefault();
        if (item is not null)
        {
            // a drop in the same list results in a reordering of the DataBoundItems list
            if (args.DestinationListBoxId == selectedListBoxId)
            {
                var selectedData = Value.ToList();
                selectedData.Remove(item);
                // Reorder example: with Value [A,B,C], dropping A at index 2 removes it to give
                // [B,C], then inserts it to give [B,C,A]. A null index puts the item first.
                selectedData.Insert(args.DestinationIndex ?? 0, item);
                Value = selectedData;
                
                await ValueChanged.InvokeAsync(Value);
            }
            // a drop in another list transfers the dropped item(s) to the target list at the DestinationIndex position
            // potentially causing a DataBound event for the list supplying the data
            else
            {
                var listBoxAsList = Value.ToList();
                // Moving the last chosen item out is refused. With Value [A], the warning is shown
                // and ValueChanged is still raised with the unchanged [A].
                if (listBoxAsList.Count > 1)
                {
                    listBoxAsList.Remove(item);

                    // The item goes into Data at the drop position. GetIndexToInsertAt turns a
                    // missing or non-positive index into 0.
                    var dataAsList = Data.ToList();
                    dataAsList.Insert(
                        GetIndexToInsertAt(args.DestinationIndex),
                        item
                    );

                    Data = dataAsList;
                    Value = listBoxAsList;
                    await ValueChanged.InvokeAsync(Value);
                }
                else
                {
                    Notification?.HideAll();
                    var m = new NotificationModel
                    {
                        Text = "At least one option needs to be selected.",
                        ThemeColor = "warning",
                        CloseAfter = 3000,
                        Closable = true,
                    };
                    Notification?.Show(m);
                    await ValueChanged.InvokeAsync(Value);
                }
            }
            // Both boxes are rebound whenever the item was found, so they show the reassigned Data
            // and Value.
            SourceListBox.Rebind();
            SelectedListBox.Rebind();
        }
    }

    /// <summary>
    /// Mirror of OnSelectedDrop for items dragged from the source box. No minimum applies here, and
    /// a reorder within the source box changes only Data, so ValueChanged is not raised for it.
    /// </summary>
    private async Task OnSourceDrop(ListBoxDropEventArgs<TItem> args)
    {
        var item = Data
            .Where(x => x.Equals(args.Payload.FirstOrDefault()))
            .FirstOrDefault();
        if (item is not null)
        {
            // a drop in the same list results in a reordering of the DataBoundItems list
            if (args.DestinationListBoxId == sourceListBoxId)
            {
                var sourceData = Data.ToList();
                sourceData.Remove(item);
                sourceData.Insert(args.DestinationIndex ?? 0, item);
                Data = sourceData;
            }
            // a drop in another list transfers the dropped item(s) to the target list at the DestinationIndex position
            // potentially causing a DataBoundItems event for the list supplying the data
            else
            {
                var dataAsList = Data.ToList();
                dataAsList.Remove(item);

                var listBoxAsList = Value.ToList();
                listBoxAsList.Insert(
                    GetIndexToInsertAt(args.DestinationIndex),
                    item
                );

                Value = listBoxAsList;
                Data = dataAsList;

                await ValueChanged.InvokeAsync(Value);
            }
            SourceListBox.Rebind();
            SelectedListBox.Rebind();
        }
    }

    /// <summary>
    /// Handles the transfer action, which can carry several items at once; the direction is read
    /// from DestinationListBoxId.
    /// </summary>
    private async Task OnTransfer(ListBoxTransferEventArgs<TItem> args)
    {
        Console.WriteLine($"Transferring items to {args.DestinationListBoxId}");

        // Toward the selected box, Data is the source and Value the destination; otherwise the
        // roles swap.
        var sourceListAsList = args.DestinationListBoxId == selectedListBoxId
            ? Data.ToList()
            : Value.ToList();
        var destinationListAsList =
            args.DestinationListBoxId == selectedListBoxId
                ? Value.ToList()
                : Data.ToList();

        // With one chosen item left, any transfer out of Value is refused, even if it would move
        // nothing; a transfer that would move every chosen item out is refused as well.
        if (
            (Value.Count() == 1 || Value.All(x => args.Items.Contains(x)))
            && args.DestinationListBoxId != selectedListBoxId
        )
        {
            Notification?.HideAll();
            var m = new NotificationModel
            {
                Text = "At least one option needs to be selected.",
                ThemeColor = "warning",
                CloseAfter = 3000,
                Closable = true,
            };
            Notification?.Show(m);
            await ValueChanged.InvokeAsync(Value);
        }
        else
        {
            // Items missing from the source copy are logged and skipped. Each found item is
            // appended to the end of the destination in args.Items order.
            foreach (var item in args.Items)
            {
                var itemToTransfer = sourceListAsList
                    .Where(x => x.Equals(item))
                    .FirstOrDefault();
                if (itemToTransfer is null)
                {
                    Console.WriteLine(
                        $"Could not find payload {itemToTransfer}"
                    );
                    continue;
                }

                sourceListAsList.Remove(itemToTransfer);
                destinationListAsList.Add(itemToTransfer);
            }

            // The edited copies are mapped back to Data and Value using the same direction test.
            Data =
                args.DestinationListBoxId == selectedListBoxId
                    ? sourceListAsList
                    : destinationListAsList;
            Value =
                args.DestinationListBoxId == selectedListBoxId
                    ? destinationListAsList
                    : sourceListAsList;

            SourceListBox.Rebind();
            SelectedListBox.Rebind();

            await ValueChanged.InvokeAsync(Value);
        }
    }

    /// <summary>
    /// Maps a null, zero or negative drop index to 0 and returns any positive index unchanged, for
    /// example null to 0, -1 to 0 and 3 to 3.
    /// </summary>
    private int GetIndexToInsertAt(int? destinationIndex)
    {
        if (destinationIndex == null || destinationIndex <= 0)
        {
            return 0;
        }
        return destinationIndex.Value;
    }
}
