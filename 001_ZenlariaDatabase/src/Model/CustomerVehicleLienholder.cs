/*
 * Maps a ttl_vehicle_lienholder row, a lienholder's name, address and type, to a vehicle through
 * vehicle_id. The CustomerVehicle navigation uses that id as its foreign key, and CustomerVehicle
 * exposes the matching single CustomerVehicleLienholder reference. Created and modified timestamps
 * are non-nullable, so each row carries both values.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model
{
        /// <summary>
        /// Represents a Customer Vehicle Lienholder record.  
        /// - Represents customer vehicle to lienholder. 
        /// </summary>
        [Table("ttl_vehicle_lienholder")]
        public class CustomerVehicleLienholder
        {

        [Key]
        [Column("id")]
            public uint CustomerVehicleLienholderId { get; set; }

            [Column("company_id")]
            public uint CompanyId { get; set; }

            [Column("vehicle_id")]
            public uint CustomerVehicleId { get; set; }

            [Column("name")]
            public string LienholderName { get; set; }

            [Column("address")]
            public string Address { get; set; }

            [Column("address2")]
            public string Address2 { get; set; }

            [Column("city")]
            public string City { get; set; }

            /// <summary>
            /// StateId is a plain uint with no navigation here, so turning it into a state is done
            /// by queries, not by this model.
            /// </summary>
            [Column("state_id")]
            public uint StateId { get; set; }

            [Column("zip")]
            public string Zip { get; set; }

            [Column("type")]
            public string LienholderType { get; set; }

            [Column("created_user_id")]
            public uint CreatedUserId { get; set; }

            [Column("created_dt")]
            public DateTime CreatedOnUTC { get; set; }

            [Column("modified_user_id")]
            public uint ModifiedUserId { get; set; }

            [Column("modified_dt")]
            public DateTime ModifiedOnUTC { get; set; }

            /// <summary>
            /// nameof keeps the attribute bound to CustomerVehicleId if that property is renamed;
            /// the id and the loaded vehicle name the same row.
            /// </summary>
            [ForeignKey(nameof(CustomerVehicleId))] 
            public virtual CustomerVehicle CustomerVehicle { get; set; }
        }
    }
