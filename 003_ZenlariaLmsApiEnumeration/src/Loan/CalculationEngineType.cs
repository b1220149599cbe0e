/*
 * Choice of loan calculation engine, written in hex; zero matches neither.
 */
namespace Zenlaria.Lms.Api.Enumeration.Loan
{
    public enum CalculationEngineType : int
    {
        Zenlaria = 0x1,

        CalcPlus = 0x2,
    }
}
