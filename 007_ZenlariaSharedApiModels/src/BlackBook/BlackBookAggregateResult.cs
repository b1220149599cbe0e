namespace Zenlaria.Shared.Api.Models.BlackBook
{
	/// <summary>
	/// Black Book lookup of one VIN, gathered over the matching vehicles: the distinct years, makes,
	/// models, series and styles, the estimated value and maximum loan amount, and the mileage
	/// adjustment bands. IsError with Error reports a failed lookup.
	/// </summary>
	public class BlackBookAggregateResult
	{
		public List<int> Years { get; set; } = new();

		public List<string> Makes { get; set; } = new();

		public List<string> Models { get; set; } = new();

		public List<string> Series { get; set; } = new();

		public List<string> Styles { get; set; } = new();

		public decimal EstimatedValue { get; set; }

		public decimal MaxLoanAmount { get; set; }

		public List<VehicleMileage> VehicleMileages { get; set; } = new();

		public bool IsError { get; set; }

		public string? Error { get; set; }
	}
}
