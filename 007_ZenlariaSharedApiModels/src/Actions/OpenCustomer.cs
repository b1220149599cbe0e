/*
 * IActionData payload that names a customer by id only.
 */
namespace Zenlaria.Shared.Api.Models.Actions;

public class OpenCustomer : IActionData
{
	public uint CustomerId { get; set; }
}
