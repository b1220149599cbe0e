/*
 * Lists a customer's conductors and lets the user add, edit, save or delete them through the
 * injected customer service. On init it loads the customer and its conductors, prepares a blank
 * conductor, and takes editability from the customer's read-only flag. Edit and AddConductor put a
 * conductor into the shared field and open the edit view. Save and Delete write through the
 * service, reload the list and reset the field to a blank conductor.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Telerik.Blazor.Components;
using Telerik.FontIcons;

using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Api.Models.Customer;

namespace Zenlaria.App.Components.Customer.Conductor
{
    public partial class CustConductorsComp : ComponentBase
    {
        [Parameter]
        public CustComp CustComp { get; set; }

        [Inject]
        private ICustomerService CustomerService { get; set; }

        [Inject]
        private IStringLocalizer<Lang> Lang { get; set; }

        /// <summary>
        /// Stays false until initialization has loaded the customer and the list, then turns true.
        /// </summary>
        bool showChangeLog = false;
        bool display = false;
        bool editVisible;
        bool confirmVisible;
        /// <summary>
        /// Starts true but is replaced during initialization by the inverse of the customer's
        /// read-only flag.
        /// </summary>
        bool isEditable = true;
        IEnumerable<Zenlaria.Shared.Api.Models.Customer.Conductor> conductors;
        Zenlaria.Shared.Api.Models.Customer.Conductor conductor = new ();
        CustomerModel customer;

        protected override async Task OnInitializedAsync()
        {
            // The customer must be loaded before NewConductor runs, since that method reads
            // customer.Id.
            customer = await CustomerService.GetCustomer(false);
            conductors = await CustomerService.GetConductors(false);
            conductor = NewConductor();
            isEditable = !customer.IsReadOnly;
            display = true;
            await base.OnInitializedAsync();
        }

        private void Edit(Zenlaria.Shared.Api.Models.Customer.Conductor conductor)
        {
            // A read-only customer makes Edit and AddConductor do nothing, so the edit view never
            // opens.
            if (!isEditable)
                return;

            this.conductor = conductor;
            editVisible = true;
        }
        
        private void AddConductor(MouseEventArgs e)
        {
            if (!isEditable)
                return;

            conductor = NewConductor();
            editVisible = true;
        }
        /// <summary>
        /// Save and Delete close both dialogs first, then await the service call, reload the list
        /// passing true, and leave a fresh blank conductor in the field.
        /// </summary>
        private async Task Save(Zenlaria.Shared.Api.Models.Customer.Conductor Conductor)
        {
            confirmVisible = false;
            editVisible = false;
            await CustomerService.SaveConductor(conductor);
            conductors = await CustomerService.GetConductors(true);
            conductor = NewConductor();
        }

        private async Task Delete(Zenlaria.Shared.Api.Models.Customer.Conductor conductor)
        {
            confirmVisible = false;
            editVisible = false;
            await CustomerService.DeleteConductor(conductor);
            conductors = await CustomerService.GetConductors(true);
            this.conductor = NewConductor();
        }

        /// <summary>
        /// Each blank conductor is tied to the loaded customer's Id and starts with IsActive set to
        /// true.
        /// </summary>
        private Zenlaria.Shared.Api.Models.Customer.Conductor NewConductor()
        {
            return new Zenlaria.Shared.Api.Models.Customer.Conductor
            {
                BusinessId = customer.Id,
                IsActive = true
            };
        }
    }
}
