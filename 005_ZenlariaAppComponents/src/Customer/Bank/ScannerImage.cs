namespace Zenlaria.App.Components.Customer.Bank;

/// <summary>
/// One side of a check as the external check scanner hands it to the page (JSON): the image, and
/// on the front the MICR line read into routing, account and check number.
/// </summary>
public class ScannerImage
{
    public byte[] ImageData { get; set; } = [];

    public string? MicrData { get; set; }

    public string? BankRoutingNumber { get; set; }

    public string? BankAccountNumber { get; set; }

    public string? CheckNumber { get; set; }
}

/// <summary>
/// The token the Finix hosted bank form hands back (JSON); Id is tokenized by the API.
/// </summary>
public class FinixTokenData
{
    public string Id { get; set; } = string.Empty;
}
