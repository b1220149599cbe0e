/*
 * Plaid error payload whose snake_case property names bind directly to the JSON fields, plus a
 * computed Url that is excluded from serialization.
 */
using Newtonsoft.Json;

namespace Zenlaria.Shared.Api.Models.Plaid
{
    public class PlaidErrorModel
    {
        public string error_type { get; set; } = string.Empty;


        public string error_code { get; set; } = string.Empty;

        public string error_message { get; set; } = string.Empty;

        public string? display_message { get; set; }

        public string? error_type_path { get; set; }

        [JsonIgnore]
        public string? Url
        {
            get
            {
                // Without a type path no page can be built, so Url is null.
                if (error_type_path == null) return null;

                // error_code is lowercased with the invariant culture and used as the anchor, so
                // "ITEM_LOGIN_REQUIRED" becomes "#item_login_required". An empty error_code leaves
                // a bare "#".
                return $"https://plaid.com/docs/errors/{error_type_path}/#{error_code.ToLowerInvariant()}";
            }
        }
    }
}
