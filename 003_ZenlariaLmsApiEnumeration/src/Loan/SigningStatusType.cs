/*
 * Signing progress, all numbered explicitly: Unknown 0, Incomplete 1, Complete 2.
 */
namespace Zenlaria.Lms.Api.Enumeration.Loan;
public enum SigningStatusType {
    Unknown = 0,
    Incomplete = 1,
    Complete = 2
}
