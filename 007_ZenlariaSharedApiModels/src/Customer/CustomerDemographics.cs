namespace Zenlaria.Shared.Api.Models.Customer
{
    // Summary:
    //     Customer demographics
    public class CustomerDemographics
    {
        // Summary:
        //     Customers eye color
        public string EyeColor { get; set; }
        //
        // Summary:
        //     Ethnicity or race of the customer
        public string Race { get; set; }
        //
        // Summary:
        //     Customers height
        public string Height { get; set; }
        //
        // Summary:
        //     Customers weight
        public string Weight { get; set; }
        //
        // Summary:
        //     Customers gender
        public string Sex { get; set; }
    }
}
