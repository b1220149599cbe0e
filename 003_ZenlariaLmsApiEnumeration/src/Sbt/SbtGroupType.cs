/*
 * Group kinds for Sbt, numbered implicitly from NotSpecified at 0.
 */
namespace Zenlaria.Lms.Api.Enumeration.Sbt
{
    public enum SbtGroupType
    {
        NotSpecified,
        Account,
        Brand,
        AccountGroup,
        MarketingGroup,
        Personal,
    }
}
