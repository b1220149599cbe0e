using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model.AncillaryProducts
{
    /// <summary>
    /// AncillaryProduct - Tells us about our ascillary products such as CI, page texts, video file name, etc.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class AncillaryProduct
    {
        [Key]
        [Column("id")]
        public UInt32 Id { get; set; }

        /// <summary>
        /// ConfigTypeId -- The configuration that the ancillary product is associated with
        /// </summary>
        [Column("config_type")]
        public UInt32 ConfigurationTypeId { get; set; }

        /// <summary>
        /// ProductTypeId -- What the type of ancillary product is: Credit Protection, Credit Building, etc
        /// </summary>
        [Column("product_type")]
        public UInt32 ProductTypeId { get; set; }

        /// <summary>
        /// When true, the total cost of the product is displayed to the customer.
        /// </summary>
        [Column("show_total_cost")]
        public Boolean ShowTotalCost { get; set; }

        /// <summary>
        /// When true, the per-installment cost is displayed alongside or instead of the total.
        /// </summary>
        [Column("show_cost_per_installment")]
        public Boolean ShowCostPerInstallment { get; set; }

        /// <summary>
        /// Controls whether the product term is shown in the customer portal.
        /// </summary>
        [Column("show_term_in_portal")]
        public Boolean ShowTermInPortal { get; set; }

        /// <summary>
        /// VideoFilename -- if used, this is the name of the video file to use
        /// </summary>
        [Column("file_name")]
        public String VideoFilename { get; set; }

        /// <summary>
        /// HeaderText -- Header/title text to use on pages
        /// </summary>
        [Column("page_header_label")]
        public String HeaderText { get; set; } = string.Empty;

        /// <summary>
        /// DescriptionText -- Description text to use on pages
        /// </summary>
        [Column("page_header_desc")]
        public String DescriptionText { get; set; } = string.Empty;

        /// <summary>
        /// DisclaimerText -- Disclaimer text to use in the disclaimer section on pages
        /// </summary>
        [Column("disclaimer_section")]
        public String DisclaimerText { get; set; } = string.Empty;

        /// <summary>
        /// Testimonial1 -- first testimonial
        /// </summary>
        [Column("testimonial1")]
        public String Testimonial1 { get; set; } = string.Empty;

        /// <summary>
        /// Testimonial2 -- second testimonial
        /// </summary>
        [Column("testimonial2")]
        public String Testimonial2 { get; set; } = string.Empty;

        /// <summary>
        /// Ordering key when several ancillary products are listed together; lower values are
        /// expected first.
        /// </summary>
        [Column("sort_order")]
        public UInt32 SortOrder { get; set; }

        /// <summary>
        /// Status -- Is the record active or not
        /// </summary>
        [Column("status")]
        public Boolean Status { get; set; }
    }

    /// <summary>
    /// AncillaryProductFee - fees applicable for an ancillary product
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class AncillaryProductFee
    {
        /// <summary>
        /// Fee row for an ancillary product; amounts are stored as decimal so currency values keep
        /// exact cents.
        /// </summary>
        [Key]
        [Column("id")]
        public UInt32 Id { get; set; }

        [Column("common_name")]
        public String Name { get; set; } = string.Empty;

        /// <summary>
        /// Full price of the product over the life of the loan.
        /// </summary>
        [Column("total_cost")]
        public decimal TotalCost { get; set; }

        /// <summary>
        /// Portion charged with each installment; the shown code does not tie it to TotalCost.
        /// </summary>
        [Column("cost_per_installment")]
        public decimal CostPerInstallment { get; set; }
    }

    /// <summary>
    /// AncillaryProductOfferDetails - offer details for an ancillary product
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class AncillaryProductOfferDetails
    {
        /// <summary>
        /// Holds only the page texts for an offer, the same columns as on AncillaryProduct.
        /// </summary>
        [Key]
        [Column("id")]
        public UInt32 Id { get; set; }

        /// <summary>
        /// HeaderText -- Header/title text to use on pages
        /// </summary>
        [Column("page_header_label")]
        public String HeaderText { get; set; } = string.Empty;

        /// <summary>
        /// DescriptionText -- Description text to use on pages
        /// </summary>
        [Column("page_header_desc")]
        public String DescriptionText { get; set; } = string.Empty;

        /// <summary>
        /// DisclaimerText -- Disclaimer text to use in the disclaimer section on pages
        /// </summary>
        [Column("disclaimer_section")]
        public String DisclaimerText { get; set; } = string.Empty;
    }
}
