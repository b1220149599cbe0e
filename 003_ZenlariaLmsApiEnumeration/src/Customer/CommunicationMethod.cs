/*
 * Lists contact and privacy preferences, split into marketing, privacy and business groups, each
 * with display text in its Description attribute.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.Customer
{
    /// <summary>
    /// Each value is a distinct power of two from 1 to 4096, so several choices fit in one integer
    /// as bits, e.g. MarketingEmail plus BusinessEmail gives 4 + 128 = 132. Without the Flags
    /// attribute, ToString on such a combination prints the number, and zero matches no member.
    /// </summary>
    public enum CommunicationMethod : int
    {
        [Description("Marketing - Text Message")]
        MarketingTextMessage = 1,
        [Description("Marketing - Telephone")]
        MarketingTelephone = 2,
        [Description("Marketing - Email")]
        MarketingEmail = 4,
        [Description("Marketing - Direct Mail")]
        MarketingDirectMail = 8,
        [Description("Privacy - Creditworthiness")]
        PrivacyCreditworthiness = 16,
        [Description("Privacy - Affiliate Marketing")]
        PrivacyAffiliateMarketing = 32,
        [Description("Business - Text Message")]
        BusinessTextMessage = 64,
        [Description("Business - Email")]
        BusinessEmail = 128,
        [Description("Business - Telephone")]
        BusinessTelephone = 256,
        [Description("Marketing - Text Message DDA")]
        MarketingTextMessageDDA = 512,
        [Description("Business - Text Message DDA")]
        BusinessTextMessageDDA = 1024,
        [Description("Marketing - Email DDA")]
        MarketingEmailDDA = 2048,
        [Description("Business - Email DDA")]
        BusinessEmailDDA = 4096
    }
}
