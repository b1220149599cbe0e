/*
 * Config type with None as the zero default, followed by Page and Product.
 */
using System.ComponentModel;

namespace Zenlaria.Shared.Api.Models
{
	public enum AncillaryProductConfigType
	{
		[Description("None")]
		None = 0,
		[Description("Page")]
		Page = 1,
		[Description("Product")]
		Product = 2
	}
}
