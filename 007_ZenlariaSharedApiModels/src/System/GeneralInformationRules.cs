/*
 * Two boolean rules, DontLinkCustomerName and RequireCustomerOwnershipforUnderwriting, both false
 * unless set.
 */
namespace Zenlaria.Shared.Api.Models.System
{
    public class GeneralInformationRules
    {
        public bool DontLinkCustomerName { get; set; }
        
        public bool RequireCustomerOwnershipforUnderwriting { get; set; }
    }
}
