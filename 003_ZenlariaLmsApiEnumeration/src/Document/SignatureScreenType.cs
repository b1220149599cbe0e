/*
 * Kinds of signing screen, backed by short, numbered 1 to 5; zero matches none.
 */
namespace Zenlaria.Lms.Api.Enumeration.Document
{
	public enum SignatureScreenType : short
	{
        Signature = 1,
        OptionList = 2,
        Initials = 3,
        AcceptDecline = 4,
        PhoneNumber = 5
	}
}
