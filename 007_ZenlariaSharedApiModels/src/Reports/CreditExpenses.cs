/*
 * Holds a borrower's total income, rent or mortgage payments and total expenses.
 */
namespace Zenlaria.Shared.Api.Models.Reports
{
    public class CreditExpenses
    {
        	public decimal TotalIncome { get; set; }
            public decimal RentMortgagePayments { get; set; }
            public decimal TotalExpenses { get; set; }

    }
}
