/*
 * Search criteria for mobile money records by customer name, email, phone, id number or birth
 * date; each field is optional.
 */
namespace Zenlaria.Shared.Api.Models.MobileMoney
{
    #region FMM-192
    public class MobileMoneySearchParameters
    {
        public string? CustomerName { get; set; }
        public string? Email { get; set; }
        public string? Phone { get; set; }
        public string? IdNumber { get; set; }
        public DateTime? BirthDate { get; set; }
    }
    #endregion FMM-192
}
