namespace Zenlaria.Lms.Api.Enumeration.Storage
{
    /// <summary>
    /// ScanOrDocument is 0 and numbering runs implicitly up to CompanyLogo at 8.
    /// </summary>
    public enum StorageObjectType
    {
        ScanOrDocument,

        Temporary,

        Public,

        VehiclePhoto,

        Statement,

        PrintChainDocument,

        MLADocument,

        Signature,

        Metro2File,

        CompanyLogo,

        /// <summary>
        /// The explicit 9 equals what implicit numbering would give after CompanyLogo.
        /// </summary>
        ProductVideo = 9
    }
}
