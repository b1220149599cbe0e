/*
 * Maps one row of ttl_vehicle_photo: a photo of a vehicle with its creating user and time,
 * thumbnail and full-size file values, an active flag and an object-store flag.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model
{
    [Table("ttl_vehicle_photo")]
    public class VehiclePhoto
    {
        [Column("id")]
        public uint Id { get; set; }
        [Column("company_id")]
        public uint CompanyId { get; set; }
        [Column("created_dt")]
        public DateTime CreatedDate { get; set; }
        /// <summary>
        /// The column is created_user_id, though the property is named UserId.
        /// </summary>
        [Column("created_user_id")]
        public uint UserId { get; set; }
        [Column("vehicle_id")]
        public uint VehicleId { get; set; }
        [Column("thumb_file")]
        public string? ThumbFile { get; set; }
        [Column("full_file")]
        public string? FullFile { get; set; }
        [Column("is_active")]
        public bool IsActive { get; set; }
        [Column("is_obj_store")]
        public bool IsObjectStore { get; set; }
    }
}
