using System.Text;

namespace Zenlaria.Database.Model;
#region snippet MultipartMixedSection
/// <summary>This class is used to Added note for multipart mixed section request.</summary>
public sealed class MultipartMixedSection
{
    /// <summary>Gets or sets the name of section.</summary>
    public string Name { get; set; }

    /// <summary>Gets or Sets Section data.</summary>
    public string Data { get; set; }

    /// <summary>Gets or sets encoding for Multipartmixedsection.</summary>
    public Encoding Encoding { get; set; }

    /// <summary>Gets or sets media type for section.</summary>
    public string MediaType { get; set; }
}
#endregion
