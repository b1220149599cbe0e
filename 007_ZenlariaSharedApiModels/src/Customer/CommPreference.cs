using System.Text.RegularExpressions;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Customer;
using Zenlaria.Lms.Api.Enumeration.Extensions;

namespace Zenlaria.Shared.Api.Models.Customer
{
    public class CommPreference
    {
        /// <summary>
        /// Existing customer id.
        /// </summary>
        public uint CustomerId { get; set; }

        /// <summary>
        /// Unique location of communication method.
        /// </summary>
        public CommunicationMethod CommunicationMethod { get; set; }

        /// <summary>
        /// Comm methods sendsAllowed
        /// </summary>
        public bool In { get; set; }

        /// <summary>
        /// Considered modified when the check is changed after retrieval.
        /// </summary>
        public bool IsModified { get; set; }


        // Format info.
        public string Category { get { return this.CommunicationMethod.GetDescription().Split()[0]; } }
        /// <summary>
        /// Takes the text after the first "- " in the description, and an empty string when there
        /// is no match.
        /// </summary>
        public string Method { get { return Regex.Match((this.CommunicationMethod).GetDescription(), @"- (.*)").Groups[1].Value; } }
    }
}
