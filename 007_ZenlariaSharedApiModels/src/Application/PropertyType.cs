/*
 * Property kind, Personal at 1 or Vehicle at 2; 0 has no member.
 */
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Shared.Api.Models.Application
{
	public enum PropertyType
	{
		Personal = 1,
		Vehicle = 2
	}
}
