/*
 * Kinds of national identification number, numbered 1 to 4; zero matches none of them.
 */
namespace Zenlaria.Lms.Api.Enumeration.Customer
{
    public enum NINType : int
    {
        SSN = 1,
        SIN = 2,
        EIN = 3,
        ALT = 4
    }
}
