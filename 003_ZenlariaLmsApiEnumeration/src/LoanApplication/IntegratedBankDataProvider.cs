/*
 * Implicit values: None is 0 and the two providers take 1 and 2.
 */
namespace Zenlaria.Lms.Api.Enumeration.LoanApplication;
public enum IntegratedBankDataProvider { None, Plaid, DecisionLogic }
