/*
 * Loads dropdown options for a generic data-input field backed by option items. GetListInfo acts
 * only when the topic is OptionItem and DataType is set. It treats DataType as an OptionClass
 * value, fetches that class's option items sorted by SortOrder, and turns each into a ListInfo
 * entry. Failures are written to the console and leave ListData as it was.
 */
using Microsoft.AspNetCore.Components;
using Zenlaria.App.Components.Models;
using Zenlaria.App.Components.Services;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Shared.Api.Models;
using Zenlaria.Shared.Api.Models.Workflow;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.Workflow;

public class GenericOptionItemTopic : ComponentBase, IWorkflowTopic
{
    public List<ListInfo> ListData { get; set; } = new();
    private ISystemService systemService;
    public GenericOptionItemTopic(
        TopicList? topicId,
        uint? dataType,
        ISystemService sysService)
    {
        // The control type is always type-ahead here; nothing in this class changes it.
        CompType = ComponentType.DropdownTypeAhead;
        TopicId = topicId;
        DataType = dataType;
        systemService = sysService;
    }

    public TopicList? TopicId { get; set; } = null;

    public uint? DataType { get; set; } = null;

    public ComponentType CompType { get; set; }
    

    public GenericDataInputValidation Validation { get; set; }

    public bool Validate { get; set; }

    public async Task GetListInfo(uint customerId)
    {
        if(TopicId == TopicList.OptionItem)
        {
            if (DataType != null)
            {
                Console.WriteLine("GetInfoList: Inside first if");
                await GetOptionItemsByClassId(DataType);
            }
        }
    }

    private async Task GetOptionItemsByClassId(uint? classId)
    {
        try
        {
            // DataType is converted through its decimal string, so any number parses into an
            // OptionClass, whether or not it names a defined member.
            var optionClass = (OptionClass)Enum.Parse(typeof(OptionClass), classId.ToString()!);
            var optionResList = (await systemService.GetOptionItem(optionClass))
                .OrderBy(o => o.SortOrder)
                .ToList();

            if(optionResList != null)
            {
                ListData = new List<ListInfo>();
                foreach(var option in optionResList)
                {
                    if(option is not null)
                    {
                        ListInfo li = new ListInfo();
                        li.Id = option.OptionItemId.ToString();
                        li.Value = option.Item;
                        // Id holds the option item id and Value holds the item text; a null text
                        // becomes an empty display name.
                        li.DisplayName = option.Item ?? string.Empty;
                        ListData.Add(li);
                    }
                }
            }
        }
        catch (System.Exception ex)
        {
            Console.WriteLine($"Workflow Generic Data Input: Failed to get customer phone number list {ex.Message}");
        }
    }
}
