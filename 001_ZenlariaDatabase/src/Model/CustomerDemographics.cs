/*
 * Plain holder for five demographic text values, with no column, key or table attributes.
 */
namespace Zenlaria.Database.Model
{
    public class CustomerDemographics
    {

        public string EyeColor { get; set; }

        public string Race { get; set; }

        public string Height { get; set; }

		public string Weight { get; set; }

        public string Sex { get; set; }
    }
}
