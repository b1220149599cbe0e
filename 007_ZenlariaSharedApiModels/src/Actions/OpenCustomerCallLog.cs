/*
 * IActionData payload carrying a customer id and a customer phone id.
 */
namespace Zenlaria.Shared.Api.Models.Actions;

public class OpenCustomerCallLog : IActionData
{
	public uint CustomerId { get; set; }
	public uint CustomerPhoneId { get; set; }
}
