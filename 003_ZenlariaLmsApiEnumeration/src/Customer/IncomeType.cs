/*
 * Lists sources of a customer's income, each with display text in its Description attribute,
 * numbered 0 to 13 without gaps.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.Customer
{
    public enum IncomeType : int
    {
        /// <summary>
        /// RegularJob is zero, so an unset field of this type reads as a regular job, not as a
        /// missing value.
        /// </summary>
        [Description("Regular Job")]
        RegularJob = 0,
        [Description("Self Employed")]
        SelfEmployed = 1,
        [Description("Social Security")]
        SocialSecurity = 2,
        [Description("Retired / Pension")]
        RetiredOrPension = 3,
        [Description("Other")]
        Other = 4,
        [Description("Child Tax Credit")]
        ChildTaxCredit = 5,
        [Description("Employment Insurance")]
        EmploymentInsurance = 6,
        [Description("Disability")]
        Disability = 7,
        [Description("Veteran Retirement")]
        VeteranRetirement = 8,
        [Description("Veteran Disability")]
        VeteranDisability = 9,
        [Description("Alimony or Child Support")]
        AlimonyOrChildSupport = 10,
        // Offered by the employer edit form, no other name here.
        [Description("Part Time")]
        Parttime = 11,
        /// <summary>
        /// Student and Military continue the numbering after Parttime, so the next new source would
        /// take 14.
        /// </summary>
        [Description("Student")]
        Student = 12,
        [Description("Military")]
        Military = 13
    }
}
