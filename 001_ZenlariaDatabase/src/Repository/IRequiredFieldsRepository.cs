/*
 * Declares one async read of a form group's required fields for a company, returned as an untyped
 * object.
 */
using Zenlaria.Lms.Api.Enumeration.RequiredFields;

namespace Zenlaria.Database.Repository
{
	public interface IRequiredFieldsRepository
	{
		Task<object> GetFormRequiredFields(uint companyId, RequiredFieldsForm requiredFieldsForm, RequiredFieldsGroup requiredFieldsGroup, CancellationToken cancellationToken = default);
	}
}
