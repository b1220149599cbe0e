/*
 * Insurance coverage kinds numbered implicitly from 0, so NotAvailable, not None, is the default
 * value.
 */
using System.ComponentModel;

namespace Zenlaria.Shared.Api.Models.Application
{
	public enum InsuranceCoverageType
	{
		[Description("Not Available")]
		NotAvailable, 
		[Description("None")]
		None, 
		[Description("Full")]
		Full, 
		[Description("Comprehensive")]
		Comprehensive, 
		[Description("Liability")]
		Liability,
		[Description("Other")]
		Other
	}
}
