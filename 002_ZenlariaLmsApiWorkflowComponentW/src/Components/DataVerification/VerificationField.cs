/*
 * Maps ids 1 to 5 to resource and field pairs, and reads the matching value from a Customer or
 * Vehicle response. GetValue first checks that the response type agrees with Resource, then picks
 * the property by Field.
 */
using Zenlaria.Shared.Workflow.Models.DataProviders;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components.DataVerification;

public record VerificationField(uint Id, string Resource, string Field)
{
	private static Dictionary<uint, VerificationField> fields = new()
	{
		{ 1, new(1, "Customer", "FirstName") },
		{ 2, new(2, "Customer", "LastName") },
		{ 3, new(3, "Vehicle", "VIN") },
		{ 4, new(4, "Vehicle", "TagNumber") },
		{ 5, new(5, "Vehicle", "TagState") }
	};

	/// <summary>
	/// An id outside the table, such as 6, makes the dictionary indexer throw KeyNotFoundException.
	/// </summary>
	public static VerificationField GetField(uint id)
	{
		return fields[id];
	}

	public static IEnumerable<VerificationField> AllFields => fields.Values;

	/// <summary>
	/// Resource is compared case-insensitively, but Field must match exactly. For example, field 3
	/// with a Vehicle returns its Vin, while field 1 with a Vehicle breaks out of the switch and
	/// throws the unsupported-resource error.
	/// </summary>
	public object? GetValue<TResponseType>(TResponseType response)
	{
		switch (response)
		{
			case Customer c:
				if (string.Equals(Resource, "Customer", StringComparison.OrdinalIgnoreCase))
				{
					return Field switch
					{
						"FirstName" => c.CustomerFirstName,
						"LastName" => c.CustomerLastName,
						_ => throw new InvalidOperationException($"Field '{Field}' is not supported for resource '{Resource}'")
					};
				}
				break;

			case Vehicle v:
				if (string.Equals(Resource, "Vehicle", StringComparison.OrdinalIgnoreCase))
				{
					return Field switch
					{
						"VIN" => v.Vin,
						"TagNumber" => v.TagNumber,
						"TagState" => v.TagState,
						_ => throw new InvalidOperationException($"Field '{Field}' is not supported for resource '{Resource}'")
					};
				}
				break;

			case null:
				return null;
		}

		throw new InvalidOperationException($"Resource '{Resource}' is not supported");
	}
}
