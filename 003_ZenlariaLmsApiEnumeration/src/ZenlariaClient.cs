/*
 * Clients with explicit, scattered numbers; declaration order is not value order, as a value of 4
 * sits between 259 and 279.
 */
namespace Zenlaria.Lms.Api.Enumeration;

public enum ZenlariaClient
{
    ECashDevTest = 1,
    SolveRo = 13,
    DraraTia = 17,
    BeldaRia = 26,
    MiriTor = 56,
    DrarivikDmp = 77,
    DRAVETO = 191,
    Quavaria = 259,
    SOLVETRA = 4,
    Dorrato = 279,
    Cottonwood = 347
}
