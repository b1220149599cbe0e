/*
 * Checks that Clone on both the API and the database bank-address models returns a separate object
 * holding the same city and zip.
 */
using Xunit;
using ApiBankAddress = Zenlaria.Shared.Api.Models.Customer.CustomerBankAddress;
using DbBankAddress = Zenlaria.Database.Model.CustomerBankAddress;

namespace Zenlaria.Models.Tests;

public class CustomerModelTests
{
    [Fact]
    public void BankAddressesCloneToASeparateCopyOfTheSameAddress()
    {
        var api = new ApiBankAddress { CustomerBankId = 4, City = "Austin", Zip = "73301" };
        var db = new DbBankAddress { CustomerBankId = 4, City = "Austin", Zip = "73301" };

        var apiCopy = api.Clone();
        var dbCopy = db.Clone();

        // NotSame compares references, so a Clone that returned the same object would fail here
        // even though its fields match.
        Assert.NotSame(api, apiCopy);
        Assert.Equal(("Austin", "73301"), (apiCopy.City, apiCopy.Zip));
        Assert.NotSame(db, dbCopy);
        Assert.Equal(("Austin", "73301"), (dbCopy.City, dbCopy.Zip));
    }
}
