namespace Zenlaria.Lms.Api.Enumeration.Storage
{
    /// <summary>
    /// ScanOrDocument is 0 and numbering runs implicitly up to CompanyLogo at 9.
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
        /// The explicit 9 is CompanyLogo's number too, so the two types share it.
        /// </summary>
        ProductVideo = 9
    }
}
