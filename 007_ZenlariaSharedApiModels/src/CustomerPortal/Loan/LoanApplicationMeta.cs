/*
 * Describes a loan application by a nullable public key, its status and two workflow flags.
 */
using Zenlaria.Lms.Api.Enumeration.LoanApplication;

namespace Zenlaria.Shared.Api.Models.CustomerPortal.Loan;

public class LoanApplicationMeta
{
    public string? PublicKey { get; set; }
    public ApplicationStatus Status { get; set; }
    public bool HasActiveWorkflow { get; set; }
    public bool IsTerminal { get; set; }
}
