/*
 * Declares time zone lookups and the setting and deleting of a customer's time zone. An area code
 * resolves to a translation, which GetTimeZoneFromTranslation turns into a ZenlariaTimeZone.
 */
using Zenlaria.Database.Model;
using System.Collections.Generic;

namespace Zenlaria.Database.Repository
{
	public interface ITimeZoneRepository
	{
		List<ZenlariaTimeZone> GetTimeZones();
		Task<ZenlariaTimeZone> GetTimeZone(uint timeZoneId, CancellationToken cancellationToken = default);
		ZenlariaTimeZoneTranslation GetTimeZoneByAreaCode(string areaCode);
		ZenlariaTimeZone GetTimeZoneFromTranslation(ZenlariaTimeZoneTranslation timeZoneTranslation);
		/// <summary>
		/// The time zone id is a long here while GetTimeZone takes a uint, and the phone and
		/// address ids are optional.
		/// </summary>
		uint SetCustomerTimeZone(uint companyId, int customerId, long timezoneId, int? customerPhoneId = null, int? customerAddressId = null);
		bool DeleteCustomerTimeZone(uint companyId, int customerId, int? customerPhoneId = null, int? customerAddressId = null);
	}
}
