using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model
{
    /// <summary>
    /// Represents the association of the customer vehicle
    /// to an address
    /// </summary>
    [ExcludeFromCodeCoverage]
    [Table("property_addr")]
    public class PropertyAddressLink
    {
        #region Properties

        /// <summary>
        /// The property identifier of the customer's vehicle
        /// </summary>
        [Column("property_id")]
        public uint PropertyId { get; set; }

        /// <summary>
        /// The address identifier
        /// </summary>
        [Column("address_id")]
        public int PropertyAddressId { get; set; }

        #endregion

        #region Virtual Properties

        /// <summary>
        /// The EF navigation property value 
        /// for <see cref="CustomerVehicle"/>.
        /// </summary>
        [ForeignKey("PropertyId")]
        public virtual CustomerVehicle CustomerVehicle { get; set; }

        /// <summary>
        /// The EF navigation property value 
        /// for <see cref="Address"/>
        /// </summary>
        [ForeignKey("PropertyAddressId")]
        public virtual Address Address { get; set; }


        #endregion

    }
}
