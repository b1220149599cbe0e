/*
 * Serializes a ClientSoftware request to XML, wraps it in StringContent and parses the bytes it
 * would send to confirm the version element survives.
 */
using System.Xml.Linq;
using Xunit;
using Zenlaria.Shared.Api.Models.Reports.TransUnion;

namespace Zenlaria.Models.Tests;

public class TransUnionTests
{
    [Fact]
    public async Task ASerializedRequestReadsBackFromTheBytesItIsSentAs()
    {
        var request = new TransUnionClient.ClientSoftware { Version = "1.0" };
        var body = new StringContent(TransUnionClient.SerializeToXml(ref request));

        // Parsing the bytes rather than the string requires the encoding StringContent applies to
        // agree with what the XML text declares.
        var sent = XDocument.Load(new MemoryStream(await body.ReadAsByteArrayAsync()));

        Assert.Equal("1.0", sent.Root!.Element("version")!.Value);
    }
}
