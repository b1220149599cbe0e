using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Shared.Api.Models.Customer;

/// <summary>
/// 
/// </summary>
public class Quote
{
    /// <summary>
    /// 
    /// </summary>
    public uint QuoteId { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public uint CompanyId { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public uint StoreId { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public uint UserId { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public uint CustomerId { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public uint CosignerId { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public uint LoanModelId { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public uint LoanId { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public string PublicLoanId { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public Guid? ApplicationGuid { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public UInt32? WorkflowId { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public UInt32? WorkflowStatus { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public string UserName { get; set; } = String.Empty;

    /// <summary>
    /// 
    /// </summary>
    public DateTime CreatedActualDate { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public Guid Guid { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public string PublicId { get; set; } = String.Empty;

    /// <summary>
    /// 
    /// </summary>
    public DateTime OriginationDate { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public string LoanTypeName { get; set; } = String.Empty;

    /// <summary>
    /// 
    /// </summary>
    public decimal LoanAmount { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public decimal LocCreditLimit { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public decimal CashToCustomer { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public DateTime DueDate { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public IEnumerable<QuotePaymentScheduleItem> PaymentSchedule { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public uint NumberOfPayments { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public string SelectedProperty { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public UInt32 PaymentBankId { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public string LenderName { get; set; } = String.Empty;

    /// <summary>
    /// 
    /// </summary>
    public UInt32 HeldBankId { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public string HeldCheckNum { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public string AutopayType { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public UInt32 AutopayCardId { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public QuoteStatus Status { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public uint StoreNum { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public LoanClass LoanClass { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public LoanClassType BaseLoanType { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public uint LenderId { get; set; }
}
