using System;

using System.ComponentModel.DataAnnotations.Schema;

using Zenlaria.Lms.Api.Enumeration;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model
{
    [Table("users")]
    [ExcludeFromCodeCoverage]
    public class User
    {
        /// <summary>
        /// The id column maps to UserId rather than Id, and there is no Key attribute, so the key
        /// has to be set up in the model configuration.
        /// </summary>
        [Column("id")]
        public uint UserId { get; set; }

        [Column("company_id")]
        public uint? CompanyId { get; set; }

        [Column("store_id")]
        public uint StoreId { get; set; }

        /// <summary>
        /// not used
        /// for agent portal-specific styles
        /// </summary>
        [Column("style_id"), Obsolete]
        public uint StyleId { get; set; }

        [Column("zone_id")]
        public uint ZoneId { get; set; }

        [Column("region_id")]
        public uint RegionId { get; set; }
        /// <summary>
        /// Stored as the numeric value of UserType; reordering or renumbering that enum changes how
        /// existing users are read.
        /// </summary>
        [Column("user_type_flag")]
        public UserType UserType { get; set; }

        [Column("full_name", TypeName = "varchar(64)")]
        public string FullName { get; set; }

        [Column("addr1", TypeName = "varchar(64)")]
        public string AddressLine1 { get; set; }

        [Column("addr2", TypeName = "varchar(48)")]
        public string AddressLine2 { get; set; }

        [Column("city", TypeName = "varchar(48)")]
        public string City { get; set; }

        [Column("state_id")]
        public uint? StateId { get; set; }

        [Column("zip", TypeName = "varchar(10)")]
        public string Zip { get; set; }

        [Column("phone", TypeName = "varchar(24)")]
        public string Phone { get; set; }

        [Column("fax", TypeName = "varchar(24)")]
        public string Fax { get; set; }

        /// <summary>
        /// char(9) pads shorter values with spaces, so a stored value may need trimming before it
        /// is compared.
        /// </summary>
        [Column("ssn", TypeName = "char(9)")]
        public string? SSN { get; set; }

        [Column("supervisor_id")]
        public uint? SupervisorId { get; set; }

        [Column("logon", TypeName = "varchar(50)")]
        public string Logon { get; set; }

        /// <summary>
        /// The attribute sits above the XML comment, but it still applies to Password because
        /// attributes attach to the next member whatever comments lie between.
        /// </summary>
        [Column("passwd", TypeName = "varchar(64)")]
        /// <summary>
        /// hashed and salted
        /// </summary><remarks>
        /// <para>use PasswordUtility() to maintain hash-and-salt security</para>
        /// <para>must set plaintext password (self.Password = "foo") to give you a way to store it in hex format</para>
        /// </remarks>
        public string Password { get; set; }

        /// <summary>
        /// The date column type drops the time of day, so only the day the password was set is
        /// kept.
        /// </summary>
        [Column("passwd_date", TypeName = "date")]
        public DateTime? PasswordSetDateUTC { get; set; }
        /// <summary>
        /// Password staleness can be determined through PasswordSetDateUTC
        /// </summary>
        [Column("passwd_dn_expire")]
        public bool PasswordDoesNotExpire { get; set; }

        /// <summary>
        /// Forcibly log out based on session ID;
        /// used when changing a user's security level in the middle of
        /// a login session.
        /// This will force the user to log in again, with the updated
        /// security level set now in the new Login Session Info
        /// </summary>
        [Column("force_logout")]
        public bool ForceLogout { get; set; }

        // Chexar ATM information
        [Column("chexar_login", TypeName = "varchar(16)")]
        public string ChexarLogin { get; set; }
        /// <summary>
        /// Held as a varchar(32) string beside the other credentials; its width limits what can be
        /// stored.
        /// </summary>
        [Column("chexar_passwd", TypeName = "varchar(32)")]
        public string ChexarPasswd { get; set; }
        [Column("chexar_id", TypeName = "int(10)")]
        public int? ChexarId { get; set; }
        [Column("chexar_branch_id", TypeName = "int(10)")]
        public int? ChexarBranchId { get; set; }

        // Insight user info

        [Column("insight_user_id", TypeName = "varchar(16)")]
        public string InsightUserId { get; set; }

        [Column("insight_store_id", TypeName = "varchar(16)")]
        public string InsightStoreId { get; set; }

        [Column("initials", TypeName = "varchar(6)")]
        public string Initials { get; set; }

        [Column("email", TypeName = "varchar(48)")]
        public string Email { get; set; }

        /// <summary>
        /// varchar(256) leaves room for more than one allowed origin address in one value.
        /// </summary>
        [Column("ip_addr", TypeName = "varchar(256)")]
        /// <summary>
        /// limits allowable address(es) of origin
        /// cf. store
        /// </summary>
        public string IPAddress { get; set; }

        /// <summary>
        /// In minutes
        /// </summary>
        [Column("idle_timeout")]
        public ushort IdleTimeout { get; set; }

        [Column("show_warn_storeid")]
        public bool ShowWarnStoreId { get; set; }

        [Column("show_warn_opendrawer")]
        public bool ShowWarnOpendrawer { get; set; }

        [Column("is_robot")]
        public bool IsRobot { get; set; }

        /// <summary>
        /// The attribute is placed before the XML comment and still applies to HsVer, which is kept
        /// only so existing rows and policies keep loading.
        /// </summary>
        [Column("hs_ver")]
        /// <summary>
        /// is homeservicing enabled;
        /// homeservicing is discontinued;
        /// this is here for compatibility with its ongoing use in group policy
        /// </summary>
        [Obsolete]
        public bool HsVer { get; set; }

        /// <summary>
        /// A raw byte with no enum, so the meaning of each value is fixed outside this class.
        /// </summary>
        [Column("status")]
        public byte Status { get; set; }

        /// <summary>
        /// The column type is given as uint(32) because the id is unsigned, and this type is passed
        /// to the database as written.
        /// </summary>
        [Column("role_id", TypeName = "uint(32)")]
        public uint RoleId { get; set; }

        /// <summary>
        /// When nonzero, the API is writing API requests and responses to a file for debugging purposes.
        /// Verbosity is currently unused and the same information is always written.
        /// An authorized user can enable or disable debugging without restarting the application.
        /// If more than one user enables debugging, debugging is left on if at least once user has it enabled.
        /// Log files are written to FILES/debug.log
        /// </summary>
        [Column("api_log_level")]
        public ushort? ApiLogLevel { get; set; }

        /// <summary>
        /// Reme Collections pre-off-sourced
        /// </summary>
        [Column("collections_available", TypeName = "int(10)")]
        public int? CollectionsAvailable { get; set; }

        /// <summary>
        /// User has access to manage Loans in the Central Servicing
        /// </summary>
        [Column("central_servicing_access")]
        public uint CentralServicingAccess { get; set; } = 0; 

        /// <summary>
        /// This signifies whether the user was migrated or confirms the record was created by uswe or vendor
        /// </summary>
        [Column("created_dt")]
        public DateTime? CreatedUTC { get; set; }

        /// <summary>
        /// Auditing of who created the records
        /// </summary>
        [Column("created_by_id")]
        public int? CreatedByUserId { get; set; }

        /// <summary>
        /// This signifies whether the use was ever updated after creation
        /// </summary>
        [Column("updated_dt")]
        public DateTime? UpdatedUTC { get; set; }

        /// <summary>
        /// Auditing of who updated the records
        /// </summary>
        [Column("updated_by_id")]
        public int? UpdatedByUserId { get; set; }
    }
}
