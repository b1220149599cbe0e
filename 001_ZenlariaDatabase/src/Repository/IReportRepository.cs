using Zenlaria.Database.Model;

namespace Zenlaria.Database.Repository
{
	/// <summary>
	/// Reports visible to a user; admin users are flagged separately from ordinary ones.
	/// </summary>
	public interface IReportRepository
	{
		/// <summary>
		/// Pass true to isReportBuilderEnabled if fetching report data for our "Report Builder" project
		/// </summary>
		/// <param name="isReportBuilderEnabled">
		/// Pass true to isReportBuilderEnabled if fetching report data for our "Report Builder" project
		///</param>
		Report[] GetReportTypesLinkedToUser(uint companyId, uint userId, bool isAdminUser, bool isReportBuilderEnabled = false);
		/// <summary>
		/// Unlike the call above, the report builder flag has no default here and must be passed.
		/// </summary>
		CustomReport[] GetCustomReportsForUser(uint companyId, uint userId, bool isAdminUser, bool isReportBuilderEnabled);
	}
}
