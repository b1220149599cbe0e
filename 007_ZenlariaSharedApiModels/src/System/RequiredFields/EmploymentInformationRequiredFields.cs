/*
 * Holds one required flag per employment and income input. All flags start false. Clone gives an
 * independent copy, so one set of flags can be changed without touching another.
 */
namespace Zenlaria.Shared.Api.Models.System.RequiredFields
{
  public class EmploymentInformationRequiredFields
  {
    public bool IsCountryRequired { get; set; }
    public bool IsStateRequired { get; set; }
    public bool IsIncomeTypeRequired { get; set; }
    public bool IsPayFrequencyRequired { get; set; }
    /// <summary>
    /// Income start and end dates are flagged separately.
    /// </summary>
    public bool IsIncomeEndDateRequired { get; set; }
    public bool IsIncomeStartDateRequired { get; set; }
    public bool IsLastPayDateRequired { get; set; }
    public bool IsEmployerVerificationRequired { get; set; }
    public bool IsProofOfIncomeRequired { get; set; }
    public bool IsCityRequired { get; set; }
    public bool IsAddressRequired { get; set; }
    public bool IsZipOrPostalCodeRequired { get; set; }
    public bool IsEmployerNameRequired { get; set; }
    public bool IsPhoneRequired { get; set; }
    public bool IsDepartmentRequired { get; set; }
    public bool IsPayAmountRequired { get; set; }
    public bool IsSupervisorRequired { get; set; }
    public bool IsJobTitleRequired { get; set; }
    public bool IsOccupationRequired { get; set; }

    /// <summary>
    /// MemberwiseClone copies each property, and every property here is a bool value. Changing the
    /// copy therefore never alters the original.
    /// </summary>
    public EmploymentInformationRequiredFields Clone()
    {
      return (EmploymentInformationRequiredFields)this.MemberwiseClone();
    }
  }
}
