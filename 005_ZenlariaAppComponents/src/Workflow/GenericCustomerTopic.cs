/*
 * Loads the list data and input rules for one generic data-input field about a customer. The
 * constructor picks a dropdown control type, or a type-ahead dropdown for customer topics with
 * data type 2. GetListInfo then branches on DataType. With 2 it builds the list from the
 * customer's phone numbers. With 1 it reads a custom field's definition, which can replace the
 * control type, set validation limits and, for dropdown types, fill the list with the field's
 * defined values. Errors from either load are written to the console rather than thrown.
 */
using Microsoft.AspNetCore.Components;
using Zenlaria.App.Components.Services;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Utility.ExtensionMethods;
using Zenlaria.Shared.Api.Models;
using Zenlaria.Shared.Api.Models.Workflow;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.Workflow;

public class GenericCustomerTopic : ComponentBase, IWorkflowTopic
{
    public List<ListInfo> ListData { get; set; } = new();

    public GenericDataInputValidation Validation { get; set; } = new();

    private ICustomerService customerService;
    private ISystemService systemService;
    
    public GenericCustomerTopic(
        TopicList? topicId,
        uint? dataType, 
        uint? customField,
        ICustomerService custService,
        ISystemService sysService)
    {
        CompType = ComponentType.Dropdown;
        TopicId = topicId;
        DataType = dataType;
        CustomField = customField;
        // Only this exact combination switches to type-ahead; any other topic or data type keeps
        // the plain dropdown.
        if(topicId == TopicList.Customer && dataType == 2)
        {
            CompType = ComponentType.DropdownTypeAhead;
        }
        customerService = custService;
        systemService = sysService;
    }
    public TopicList? TopicId { get; set; } = null;

    public uint? DataType { get; set; } = null;

    public uint? CustomField { get; set; } = null;

    public ComponentType CompType {get;set;}

    public bool Validate { get; set; }
    

    /// <summary>
    /// A DataType other than 1 or 2, or 1 with no CustomField, leaves ListData and CompType
    /// unchanged.
    /// </summary>
    public async Task GetListInfo(uint customerId)
    {
        if(DataType == 2)
        {
            await GetCustomerPhoneNumbers(customerId);
        }
        else if(DataType == 1)
        {
            if(CustomField != null)
            {
                await GetCustomFieldInfo();
            }
        }

    }

    public async Task GetCustomerPhoneNumbers(uint customerId)
    {
        try
        {
        // GetPhones takes no customer id, so the customer is selected on the service first.
        await customerService.SetCustomerData(customerId);
        var customerPhoneList = await customerService.GetPhones(false);
        var phoneTypes = (await systemService.GetPhoneTypes()).ToList();

        if(customerPhoneList != null)
        {
            // The list is replaced only when phones are returned, so a null result keeps earlier
            // data. An exception inside the loop leaves a partially filled list.
            ListData = new List<ListInfo>();
            foreach(var phoneNumber in customerPhoneList)
            {
                if(phoneNumber is not null)
                {
                        ListInfo li = new ListInfo();
                        li.Id = phoneNumber?.Id.ToString() ?? string.Empty;
                        li.Value = phoneNumber!.Number;

                        // A phone with no TypeId, or one whose type is not among the phone types,
                        // gets no type label.
                        var item = phoneNumber.TypeId.HasValue ? phoneTypes?.Where(p=> p.OptionItemId == phoneNumber.TypeId.Value)?.FirstOrDefault() : null;
                        if(item != null && !string.IsNullOrWhiteSpace(item.Item))
                        {
                            // The display text is the formatted number, then " / ", then the phone
                            // type text. A blank type text falls back to the formatted number
                            // alone.
                            li.DisplayName = phoneNumber?.Number.FormatPhoneNumber() + " / "+item.Item;
                        }
                        else
                        {
                            li.DisplayName = phoneNumber?.Number.FormatPhoneNumber();
                        }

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

    public async Task GetCustomFieldInfo()
    {
        try
        {
            var field = await systemService.GetCustomFieldInfo(CustomField!.Value);
            if(field != null)
            {
                // The field's type id is cast straight to ComponentType, so it overrides whatever
                // the constructor chose.
                CompType = (ComponentType)field.TypeId;
                Validate = false;
                Validation.MinValue = field.AmountMinimumValue ?? Decimal.Zero;
                Validation.MaxValue = field.AmountMaximumValue ?? Decimal.Zero;
                Validation.MaxLength = field.TextMaximumLength ?? 0;
                Validation.MinLength = field.TextMinimumLength ?? 0;

                // Null limits compare as false here, and they were already stored as zero above.
                // For example, TextMaximumLength 50 with all other limits null gives MaxLength 50,
                // MinLength 0, both amounts 0 and Validate true.
                if((field.TextMaximumLength > 0 || field.TextMinimumLength > 0 || field.AmountMaximumValue > 0 || field.AmountMinimumValue > 0))
                {
                    Validate = true;
                }

                // Defined values are loaded only for dropdown control types; other types keep the
                // existing ListData.
                if(CompType == ComponentType.DropdownTypeAhead || CompType == ComponentType.Dropdown)
                {
                    var defined = await systemService.GetDefinedFieldValues(new List<uint>{field.Id});
                    if(defined != null)
                    {
                        ListData = new List<ListInfo>();
                        foreach(var value in defined)
                        {
                            ListInfo li = new ListInfo();
                            li.Id = value.Id.ToString();
                            li.Value = value.Value.ToString();

                            li.DisplayName = value.Value.ToString();
                            ListData.Add(li);
                        }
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
