/*
 * Names the symmetric cipher choices, Rijndael or TripleDES, with None at zero.
 */
namespace Zenlaria.Lms.Api.Enumeration.CryptoProviderTypes
{
	public enum CryptoProviderType : int
	{
		None = 0,
		Rijndael = 1,
		TripleDES = 2
	};
}
