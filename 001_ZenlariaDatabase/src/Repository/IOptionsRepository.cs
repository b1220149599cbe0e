/*
 * Declares reads of option classes, company option items, their translations and feature flags.
 * Most reads are scoped by companyId. Reads by class come in a sync single-class form and an async
 * form that takes a list of classes.
 */
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Api.Models.System;

namespace Zenlaria.Database.Repository
{
	// Inside the namespace, so the table models win over the API models of the same name.
	using Zenlaria.Database.Model;
	public interface IOptionsRepository
	{
		OptionClass[] GetClasses();
		OptionItem Get(uint companyId, uint optionItemId);
		OptionItem[] GetActiveOptions(uint companyId);
		OptionItem[] GetActiveOptionsByClass(uint companyId, OptionClassType classType);
		Task<OptionItem[]> GetActiveOptionsByClasses(uint companyId, List<OptionClassType> classTypes);
		FullOptionItemTranslation[] GetTranslatedOptionsByClass(uint companyId, OptionClassType classType);
		Task<FullOptionItemTranslation[]> GetTranslatedOptionsByClasses(uint companyId, List<OptionClassType> classTypes);
		OptionItem[] GetBusinessTypes();
		FeatureFlag GetFeatureFlagByCompanyId(uint companyId, FeatureFlagType featureFlagType);
		List<FeatureFlag> GetFeatureFlags(uint companyId);
		/// <summary>
		/// Unlike GetFeatureFlagByCompanyId, this takes no company id.
		/// </summary>
		FeatureFlag GetFeatureFlag(FeatureFlagType featureFlagType);
	}
}
