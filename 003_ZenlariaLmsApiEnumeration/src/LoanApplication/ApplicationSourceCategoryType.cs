/*
 * ALL is declared second but set to 7. Implicit counting restarts at LoanManagementSystem 1 and
 * reaches QRCode at 6, so an unnumbered member added after QRCode would equal ALL.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.LoanApplication;
public enum ApplicationSourceCategoryType {
	[Description("None")]
	None,
	[Description("ALL")]
	ALL = 7,
	[Description("Loan Management System")]
	LoanManagementSystem = 1,
	[Description("Customer Portal")]
	CustomerPortal,
	[Description("Retail Portal")]
	RetailPortal,
	[Description("Lead Provider")]
	LeadProvider,
	[Description("Indirect Lending")]
	IndirectLending,
	[Description("QR Code")]
	QRCode,
	[Description("Quote")]
	Quote = 8
}
