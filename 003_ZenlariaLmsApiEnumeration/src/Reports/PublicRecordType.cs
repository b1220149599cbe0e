using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.Reports
{
    /// <summary>
    /// The type of public record.
    /// </summary>
    public enum PublicRecordType
    {
        /// <summary>
        /// Default Value
        /// </summary>
        [Description("Default Value")]
        None = 0,

        /// <summary>
        /// Child support
        /// </summary>
        [Description("Child support")]
        _CP,

        /// <summary>
        /// Chapter 11 bankruptcy dismissed/closed
        /// </summary>
        [Description("Chapter 11 bankruptcy dismissed/closed")]
        _1D,

        /// <summary>
        /// Chapter 11 bankruptcy filing
        /// </summary>
        [Description("Chapter 11 bankruptcy filing")]
        _1F,

        /// <summary>
        /// Chapter 11 bankruptcy voluntary dismissal
        /// </summary>
        [Description("Chapter 11 bankruptcy voluntary dismissal")]
        _1V,

        /// <summary>
        /// Chapter 11 bankruptcy discharged
        /// </summary>
        [Description("Chapter 11 bankruptcy discharged")]
        _1X,

        /// <summary>
        /// Chapter 12 bankruptcy dismissed/closed
        /// </summary>
        [Description("Chapter 12 bankruptcy dismissed/closed")]
        _2D,

        /// <summary>
        /// Chapter 12 bankruptcy filing
        /// </summary>
        [Description("Chapter 12 bankruptcy filing")]
        _2F,

        /// <summary>
        /// Chapter 12 bankruptcy voluntary dismissa
        /// </summary>
        [Description("Chapter 12 bankruptcy voluntary dismissa")]
        _2V,

        /// <summary>
        /// Chapter 12 bankruptcy discharged
        /// </summary>
        [Description("Chapter 12 bankruptcy discharged")]
        _2X,

        /// <summary>
        /// Chapter 13 bankruptcy dismissed/closed
        /// </summary>
        [Description("Chapter 13 bankruptcy dismissed/closed")]
        _3D,

        /// <summary>
        /// Chapter 13 bankruptcy filing
        /// </summary>
        [Description("Chapter 13 bankruptcy filing")]
        _3F,

        /// <summary>
        /// Chapter 13 bankruptcy voluntary dismissal
        /// </summary>
        [Description("Chapter 13 bankruptcy voluntary dismissal")]
        _3V,

        /// <summary>
        /// Chapter 13 bankruptcy discharged
        /// </summary>
        [Description("Chapter 13 bankruptcy discharged")]
        _3X,

        /// <summary>
        /// Chapter 7 bankruptcy dismissed/closed
        /// </summary>
        [Description("Chapter 7 bankruptcy dismissed/closed")]
        _7D,

        /// <summary>
        /// Chapter 7 bankruptcy filing
        /// </summary>
        [Description("Chapter 7 bankruptcy filing")]
        _7F,

        /// <summary>
        /// Chapter 7 bankruptcy voluntary dismissal
        /// </summary>
        [Description("Chapter 7 bankruptcy voluntary dismissal")]
        _7V,

        /// <summary>
        /// Chapter 7 bankruptcy discharged
        /// </summary>
        [Description("Chapter 7 bankruptcy discharged")]
        _7X,
    }
}
