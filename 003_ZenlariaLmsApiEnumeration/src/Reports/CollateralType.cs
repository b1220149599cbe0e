using System;
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.Reports
{
    /// <summary>
    /// The type of collateral securing the account.
    /// </summary>
    [Serializable]
    public enum CollateralType
    {
        /// <summary>
        /// Default Value
        /// </summary>
        [Description("Default Value")]
        None = 0,

        /// <summary>
        /// Appliance/Furniture
        /// </summary>
        [Description("Appliance/Furniture")]
        AF,

        /// <summary>
        /// Collection Agency/Attorney
        /// </summary>
        [Description("Collection Agency/Attorney")]
        AG,

        /// <summary>
        /// Auto Lease
        /// </summary>
        [Description("Auto Lease")]
        AL,

        /// <summary>
        /// Automobile
        /// </summary>
        [Description("Automobile")]
        AU,

        /// <summary>
        /// Agricultural Loan
        /// </summary>
        [Description("Agricultural Loan")]
        AX,

        /// <summary>
        /// Business Credit Card
        /// </summary>
        [Description("Business Credit Card")]
        BC,

        /// <summary>
        /// Revolving Business Line
        /// </summary>
        [Description("Revolving Business Line")]
        BL,

        /// <summary>
        /// Business
        /// </summary>
        [Description("Business")]
        BU,

        /// <summary>
        /// Combined Credit Plan
        /// </summary>
        [Description("Combined Credit Plan")]
        CB,

        /// <summary>
        /// Credit Card
        /// </summary>
        [Description("Credit Card")]
        CC,

        /// <summary>
        /// Commercial Line of Credit
        /// </summary>
        [Description("Commercial Line of Credit")]
        CE,

        /// <summary>
        /// Charge Account
        /// </summary>
        [Description("Charge Account")]
        CH,

        /// <summary>
        /// Commercial Installment Loan
        /// </summary>
        [Description("Commercial Installment Loan")]
        CI,

        /// <summary>
        /// Consolidation
        /// </summary>
        [Description("Consolidation")]
        CO,

        /// <summary>
        /// Child Support
        /// </summary>
        [Description("Child Support")]
        CP,

        /// <summary>
        /// Cond. Sales Contract; Refinance
        /// </summary>
        [Description("Cond. Sales Contract; Refinance")]
        CR,

        /// <summary>
        /// Telecommunications/Cellular
        /// </summary>
        [Description("Telecommunications/Cellular")]
        CU,

        /// <summary>
        /// Conventional Real Estate Mortgage
        /// </summary>
        [Description("Conventional Real Estate Mortgage")]
        CV,

        /// <summary>
        /// Commercial Mortgage
        /// </summary>
        [Description("Commercial Mortgage")]
        CY,

        /// <summary>
        /// Debit Card
        /// </summary>
        [Description("Debit Card")]
        DC,

        /// <summary>
        /// Deposit Account with Overdraft Protection
        /// </summary>
        [Description("Deposit Account with Overdraft Protection")]
        DR,

        /// <summary>
        /// Debt Counseling Service
        /// </summary>
        [Description("Debt Counseling Service")]
        DS,

        /// <summary>
        /// Employment
        /// </summary>
        [Description("Employment")]
        EM,

        /// <summary>
        /// Debt Buyer
        /// </summary>
        [Description("Debt Buyer")]
        FC,

        /// <summary>
        /// Fraud Identify Check
        /// </summary>
        [Description("Fraud Identify Check")]
        FD,

        /// <summary>
        /// Attorney Fees
        /// </summary>
        [Description("Attorney Fees")]
        FE,

        /// <summary>
        /// FHA Home Improvement
        /// </summary>
        [Description("FHA Home Improvement")]
        FI,

        /// <summary>
        /// FMHA Real Estate Mortgage
        /// </summary>
        [Description("FMHA Real Estate Mortgage")]
        FL,

        /// <summary>
        /// FAmily Support
        /// </summary>
        [Description("FAmily Support")]
        FM,

        /// <summary>
        /// FHA Real Estate Mortgage
        /// </summary>
        [Description("FHA Real Estate Mortgage")]
        FR,

        /// <summary>
        /// Collection Credit Report Inquiry
        /// </summary>
        [Description("Collection Credit Report Inquiry")]
        FT,

        /// <summary>
        /// Flexible Spending Credit Card
        /// </summary>
        [Description("Flexible Spending Credit Card")]
        FX,

        /// <summary>
        /// Government Employee Advance
        /// </summary>
        [Description("Government Employee Advance")]
        GA,

        /// <summary>
        /// Government Fee for Services
        /// </summary>
        [Description("Government Fee for Services")]
        GE,

        /// <summary>
        /// Government Fines
        /// </summary>
        [Description("Government Fines")]
        GF,

        /// <summary>
        /// Government Grant
        /// </summary>
        [Description("Government Grant")]
        GG,

        /// <summary>
        /// Government Overpayment
        /// </summary>
        [Description("Government Overpayment")]
        GO,

        /// <summary>
        /// Government Secured
        /// </summary>
        [Description("Government Secured")]
        GS,

        /// <summary>
        /// Govt. Unsecured Guar/Dir Ln
        /// </summary>
        [Description("Govt. Unsecured Guar/Dir Ln")]
        GU,

        /// <summary>
        /// Government
        /// </summary>
        [Description("Government")]
        GV,

        /// <summary>
        /// Home Equity Loan
        /// </summary>
        [Description("Home Equity Loan")]
        HE,

        /// <summary>
        /// Household Goods
        /// </summary>
        [Description("Household Goods")]
        HG,

        /// <summary>
        /// Home Improvement
        /// </summary>
        [Description("Home Improvement")]
        HI,

        /// <summary>
        /// ID Report for Employment
        /// </summary>
        [Description("ID Report for Employment")]
        IE,

        /// <summary>
        /// Installment Sales Contract
        /// </summary>
        [Description("Installment Sales Contract")]
        IS,

        /// <summary>
        /// Line of Credit
        /// </summary>
        [Description("Line of Credit")]
        LC,

        /// <summary>
        /// Lease
        /// </summary>
        [Description("Lease")]
        LE,

        /// <summary>
        /// Lender-placed Insurance
        /// </summary>
        [Description("Lender-placed Insurance")]
        LI,

        /// <summary>
        /// Construction Loan
        /// </summary>
        [Description("Construction Loan")]
        LN,

        /// <summary>
        /// Credit Line Secured
        /// </summary>
        [Description("Credit Line Secured")]
        LS,

        /// <summary>
        /// Manufactured Housing
        /// </summary>
        [Description("Manufactured Housing")]
        MB,

        /// <summary>
        /// Medical Debt
        /// </summary>
        [Description("Medical Debt")]
        MD,

        /// <summary>
        /// Medical/Health Care
        /// </summary>
        [Description("Medical/Health Care")]
        MH,

        /// <summary>
        /// Note Loan
        /// </summary>
        [Description("Note Loan")]
        NT,

        /// <summary>
        /// Partly Secured
        /// </summary>
        [Description("Partly Secured")]
        PS,

        /// <summary>
        /// Rental Agreement
        /// </summary>
        [Description("Rental Agreement")]
        RA,

        /// <summary>
        /// Returned Check
        /// </summary>
        [Description("Returned Check")]
        RC,

        /// <summary>
        /// Recreational Merchandise
        /// </summary>
        [Description("Recreational Merchandise")]
        RD,

        /// <summary>
        /// Real Estate
        /// </summary>
        [Description("Real Estate")]
        RE,

        /// <summary>
        /// Real Estate - Junior Liens
        /// </summary>
        [Description("Real Estate - Junior Liens")]
        RL,

        /// <summary>
        /// Real Estate Mortgage
        /// </summary>
        [Description("Real Estate Mortgage")]
        RM,

        /// <summary>
        /// Summary of Accounts - Same Status
        /// </summary>
        [Description("Summary of Accounts - Same Status")]
        SA,

        /// <summary>
        /// Secured Credit Card
        /// </summary>
        [Description("Secured Credit Card")]
        SC,

        /// <summary>
        /// Secured
        /// </summary>
        [Description("Secured")]
        SE,

        /// <summary>
        /// Secondary Use of a Credit REport for Auto Financing
        /// </summary>
        [Description("Secondary Use of a Credit REport for Auto Financing")]
        SF,

        /// <summary>
        /// Secured by Household Goods
        /// </summary>
        [Description("Secured by Household Goods")]
        SH,

        /// <summary>
        /// Secured Home Improvement
        /// </summary>
        [Description("Secured Home Improvement")]
        SI,

        /// <summary>
        /// Second Mortgage
        /// </summary>
        [Description("Second Mortgage")]
        SM,

        /// <summary>
        /// Secured by Household Goods & Collateral
        /// </summary>
        [Description("Secured by Household Goods & Collateral")]
        SO,

        /// <summary>
        /// Secondary Use of a Credit Report
        /// </summary>
        [Description("Secondary Use of a Credit Report")]
        SR,

        /// <summary>
        /// Student Loan
        /// </summary>
        [Description("Student Loan")]
        ST,

        /// <summary>
        /// Spouse Support
        /// </summary>
        [Description("Spouse Support")]
        SU,

        /// <summary>
        /// Secondary Use of a Credit REport for Other Financing
        /// </summary>
        [Description("Secondary Use of a Credit REport for Other Financing")]
        SX,

        /// <summary>
        /// Time Shared Loan
        /// </summary>
        [Description("Time Shared Loan")]
        TS,

        /// <summary>
        /// Utility Company
        /// </summary>
        [Description("Utility Company")]
        UC,

        /// <summary>
        /// Unknown
        /// </summary>
        [Description("Unknown")]
        UK,

        /// <summary>
        /// Unsecured
        /// </summary>
        [Description("Unsecured")]
        US,

        /// <summary>
        /// V.A. Real Estate Mortgage
        /// </summary>
        [Description("V.A. Real Estate Mortgage")]
        VM,

        /// <summary>
        /// Individual Monitoring Report Inquiry
        /// </summary>
        [Description("Individual Monitoring Report Inquiry")]
        WT,
    }
}
