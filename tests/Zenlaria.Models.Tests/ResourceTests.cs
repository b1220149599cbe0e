/*
 * Checks that the Lang and Changelog resource classes return their embedded English text for three
 * keys.
 */
using Xunit;
using Zenlaria.Shared.Api.Models.ResourceFiles;

namespace Zenlaria.Models.Tests;

public class ResourceTests
{
    [Fact]
    public void ResourceClassesReadTheirEmbeddedStrings()
    {
        Assert.Equal("Accounting Export", Lang.Accounting_Export);
        Assert.Equal("Income & Expense Analysis", Lang.credit_report_income_expense_analysis);
        Assert.Equal("Additional information created.", Changelog.AdditionalInformationCreated);
    }
}
