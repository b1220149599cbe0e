using System.ComponentModel.DataAnnotations.Schema;
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Database.Model
{
    /// <summary>
    /// Represents a partner payment
    /// </summary>
    [Table("partner_payments")]

    public class PartnerPayment
    {
        /// <summary>
        /// The identifier 
        /// </summary>
        [Column("id")]
        public uint PartnerPaymentId { set; get; }

        /// <summary>
        /// The company identifier
        /// </summary>
        [Column("company_id")]
        public uint CompanyId { set; get; }

        /// <summary>
        /// The partner identifier
        /// </summary>
        [Column("partner_id")]
        public uint PartnerId { set; get; }

        /// <summary>
        /// The default store identifier
        /// </summary>
        [Column("default_store_id")]
        public uint DefaultStoreId { set; get; }

        /// <summary>
        /// The payment method
        /// </summary>
        [Column("method_flag")]
        public PartnerPaymentMethod PartnerPaymentMethod { set; get; }

        /// <summary>
        /// The payment recurrence
        /// </summary>
        [Column("recur_flag")]
        public PartnerPaymentRecurrence PartnerPaymentRecurrence { set; get; }

        /// <summary>
        /// The recurrence frequency (in months)
        /// </summary>
        [Column("recur_freq")]
        public short RecurrenceFrequency { set; get; }

        /// <summary>
        /// The recurrence week of the month
        /// </summary>
        [Column("recur_week_of_month")]
        public short RecurrenceWeekOfTheMonth { set; get; }

        /// <summary>
        /// The recurrence day of the week
        /// </summary>
        [Column("recur_day_of_week")]
        public short RecurrenceDayOfTheWeek { set; get; }

        /// <summary>
        /// The recurrence day of the month
        /// </summary>
        [Column("recur_day_of_month")]
        public short RecurrenceDayOfTheMonth { set; get; }

        /// <summary>
        /// Determine if the last day of the month
        /// applies to the recurrence
        /// </summary>
        [Column("recur_end_of_month")]
        public bool RecurrenceOnLastDayOfTheMonth { set; get; }

        /// <summary>
        /// The name of the payment target
        /// </summary>
        [Column("check_pay_to")]
        public string? CheckPayTo { set; get; }


        /// <summary>
        /// The name of the bank
        /// </summary>
        [Column("bank_name")]
        public string? BankName { set; get; }

        /// <summary>
        /// The address line 1 of the bank
        /// </summary>
        [Column("bank_addr1")]
        public string? BankAddressLine1 { set; get; }

        /// <summary>
        /// The adddress line 2 of the bank
        /// </summary>
        [Column("bank_addr2")]
        public string? BanklAddressLine2 { set; get; }

        /// <summary>
        /// The bank city address
        /// </summary>
        [Column("bank_city")]
        public string? BankCity { set; get; }

        /// <summary>
        /// The bank state address
        /// </summary>
        [Column("bank_state")]
        public string? BankState { set; get; }

        /// <summary>
        /// The zip code of the bank
        /// </summary>
        [Column("bank_zip")]
        public string? BankZipCode { set; get; }

        /// <summary>
        /// The bank routing number
        /// </summary>
        [Column("bank_routing")]
        public string? BankRoutingNumber { set; get; }

        /// <summary>
        /// The bank account number
        /// </summary>
        [Column("bank_account")]
        public string? BankAccountNumber { set; get; }
    }
}
