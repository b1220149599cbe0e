using System;
using System.Collections.Generic;
using Zenlaria.Shared.Api.Models.System;
using Zenlaria.Shared.Api.Models.System.CustomFields;

namespace Zenlaria.Shared.Api.Models.Customer
{
    // Summary:
    //     Represents generic customer data used to replicare VerifyCust functionality
    public class CustomerData
    {
        // Summary:
        //     Unique identifier of the customer
        public uint CustomerId { get; set; }
        //
        // Summary:
        //     Gets or sets the customer.
        public CustomerModel Customer { get; set; }
        //
        // Summary:
        //     Details of the customer
        public CustomerDetails CustomerDetails { get; set; }
        //
        // Summary:
        //     Details of the referer customer
        public CustomerDetails ReferredCustomer { get; set; }
        //
        // Summary:
        //     List of all customer addresses
        public List<CustomerAddressDetail> Addresses { get; set; }
        //
        // Summary:
        //     List of all customer bank information
        public List<CustomerBankDetail> Banks { get; set; }
        //
        // Summary:
        //     List of all customer debit cards
        public List<CustomerCard> Cards { get; set; }
        //
        // Summary:
        //     List of all customer phone numbers
        public List<CustomerPhone> Phones { get; set; }
        //
        // Summary:
        //     List of all customer Id type of identification
        public OptionItem[] CustomerIdTypes { get; set; }
        //
        // Summary:
        //     Loan History of a Customer
        public LoanHistory LoanHistory { get; set; }

        // Summary:
        //     Loan history
        public List<History> Loans { get; set; }

        //
        // Summary:
        //     Store business date
        public DateTime? StoreBusDate { get; set; }
        //
        // Summary:
        //     List of online usernames
        public List<OnlineUsername> OnlineUsernames { get; set; }
        //
        // Summary:
        //     Customer demographics
        public CustomerDemographics Demographics { get; set; }
        //
        // Summary:
        //     List of all appointments of the customer
        public List<CustomerAppointment> Appointments { get; set; }
        //
        // Summary:
        //     List of all recent appointments of the customer
        public List<CustomerAppointment> RecentAppointments { get; set; }
        //
        // Summary:
        //     List of all communication preferences of the customer
        public List<CommPreference> CommunicationPreferences { get; set; }
        //
        // Summary:
        //     List of all vehicle properties of the customer
        public List<CustomerVehicle> VehicleProps { get; set; }
        //
        // Summary:
        //     List of all employers of the customer
        public List<EmployerDetail> Employers { get; set; }
        //
        // Summary:
        //     Expenses details for the current customer
        public List<CustomerExpense> Expenses { get; set; }
        //
        // Summary:
        //     List of all treatment codes of the customer
        public List<CustomerTreatmentCode> TreatmentCodes { get; set; }
        //
        // Summary:
        //     List of all additional information of the customer
        public List<AddlInfoDetail> AdditionalInformation { get; set; }
        //
        // Summary:
        //     List of all customer identification
        public List<CustomerIdentification> CustomerIdentification { get; set; }
        //
        // Summary:
        //     List of all customer statuses
        public List<CustomerStatus> CustomerStatuses { get; set; }
        //
        // Summary:
        //     Gets or sets all the timezones.
        public List<ZenlariaTimezone> Timezones { get; set; }
        //
        // Summary:
        //     Gets or sets the pay frequencies.
        public List<CompanyPay> PayFrequencies { get; set; }

        /// <summary>
        /// Stays false unless set, whatever Demographics holds.
        /// </summary>
        public bool DemographicsEnabled { get; set; }

        // Summary:
        //     List of all conductors of the customer
        public List<Conductor> Conductors { get; set; } = new();

        // Summary:
        //     List of all businesses associated to the conductor
        public List<CustomerModel> ConductorAssociatedBusinesses { get; set; } = new();
        //
        // list of all spouses of the customer
        public IEnumerable<CustomerSpouse> CustomerSpouses { get; set; }

        /// <summary>
        /// Custom field values and their allowed defined values start as empty lists, so readers
        /// can loop without null checks; the other lists here start null.
        /// </summary>
        public List<CustomFieldValueDataModel> CustomFields { get; set; } = new List<CustomFieldValueDataModel>();

        public List<CustomFieldDefinedValueModel> CustomFieldDefinedValues { get; set; } = new List<CustomFieldDefinedValueModel>();
    }
}
