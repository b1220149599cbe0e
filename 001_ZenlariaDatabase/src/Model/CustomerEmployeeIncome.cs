/*
 * Entity holding one customer's monthly income amount, keyed by id and scoped by company and
 * customer ids.
 */
namespace Zenlaria.Database.Model;

public class CustomerEmployeeIncome
{
    [Key]
    [Column("id")]
    public uint Id { get; set; }
    [Column("company_id")]
    public uint CompanyId { get; set; }
    [Column("customer_id")]
    public uint CustomerId { get; set; }
    [Column("monthly_income")]
    public decimal MonthlyIncome { get; set; }
}
