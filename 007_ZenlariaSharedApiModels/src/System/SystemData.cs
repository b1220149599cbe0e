/*
 * Bundles the lookup lists for states, phone types, suffixes, marital statuses, languages,
 * countries and business types. No member is initialized, so each stays null until assigned.
 */
using System.Text.Json.Serialization;

namespace Zenlaria.Shared.Api.Models.System
{
    public class SystemData
    {
        public List<StateModel> States { get; set; }

        public OptionItem[] PhoneTypes { get; set; }

        public List<SystemSuffix> Suffixes { get; set; }
        
        public List<SystemMaritalStatus> MaritalStatuses { get; set; }

        public List<SystemLanguage> Languages { get; set; }

        public List<Country> Countries { get; set; }

        public OptionItem[] BusinessTypes { get; set; }
    }
}
