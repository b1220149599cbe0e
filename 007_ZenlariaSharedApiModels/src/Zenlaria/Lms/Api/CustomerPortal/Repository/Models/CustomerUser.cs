/*
 * Maps rows of the users table for the customer portal repository. Each property is tied to a
 * snake_case column through Column, and many columns carry their database type through TypeName,
 * such as varchar(64). Byte-typed columns hold small numeric values, while ids are unsigned unless
 * nullable or typed int.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Lms.Api.CustomerPortal.Repository.Models;

[Table("users")]
[ExcludeFromCodeCoverage]
public  class CustomerUser
{
    [Column("id")]
    public uint Id { get; set; }

    /// <summary>
    /// Nullable, so a row may have no company, unlike StoreId and the other location ids, which
    /// read as 0 when unset.
    /// </summary>
    [Column("company_id")]
    public uint? CompanyId { get; set; }

    [Column("store_id")]
    public uint StoreId { get; set; }

    [Column("style_id")]
    public uint StyleId { get; set; }

    [Column("zone_id")]
    public uint ZoneId { get; set; }

    [Column("region_id")]
    public uint RegionId { get; set; }

    [Column("user_type_flag")]
    public uint UserTypeFlag { get; set; }

    /// <summary>
    /// TypeName widths match the column definitions; for example, a 65-character name will not fit
    /// in varchar(64).
    /// </summary>
    [Column("full_name", TypeName = "varchar(64)")]
    public string FullName { get; set; }

    [Column("addr1", TypeName = "varchar(64)")]
    public string Addr1 { get; set; }

    [Column("addr2", TypeName = "varchar(48)")]
    public string Addr2 { get; set; }

    [Column("city", TypeName = "varchar(48)")]
    public string City { get; set; }

    [Column("state_id")]
    public uint StateId { get; set; }

    [Column("zip", TypeName = "varchar(10)")]
    public string Zip { get; set; }

    [Column("phone", TypeName = "varchar(24)")]
    public string Phone { get; set; }

    [Column("fax", TypeName = "varchar(24)")]
    public string Fax { get; set; }

    /// <summary>
    /// Mapped as fixed-width char(9) rather than as varchar.
    /// </summary>
    [Column("ssn", TypeName = "char(9)")]
    public string Ssn { get; set; }

    [Column("supervisor_id")]
    public uint? SupervisorId { get; set; }

    [Column("logon", TypeName = "varchar(50)")]
    public string Logon { get; set; }

    [Column("passwd", TypeName = "varchar(64)")]
    public string Passwd { get; set; }

    /// <summary>
    /// Mapped as date, so only the calendar day is stored, not the time of day.
    /// </summary>
    [Column("passwd_date", TypeName = "date")]
    public DateTime? PasswdDate { get; set; }

    [Column("passwd_dn_expire")]
    public byte PasswdDnExpire { get; set; }

    [Column("force_logout")]
    public byte ForceLogout { get; set; }

    [Column("chexar_login", TypeName = "varchar(16)")]
    public string ChexarLogin { get; set; }

    [Column("chexar_passwd", TypeName = "varchar(32)")]
    public string ChexarPasswd { get; set; }

    /// <summary>
    /// int(10) here and int(32) on RoleId are database display widths; the C# types are plain int.
    /// </summary>
    [Column("chexar_id", TypeName = "int(10)")]
    public int? ChexarId { get; set; }

    [Column("chexar_branch_id", TypeName = "int(10)")]
    public int? ChexarBranchId { get; set; }

    [Column("insight_user_id", TypeName = "varchar(16)")]
    public string InsightUserId { get; set; }

    [Column("insight_store_id", TypeName = "varchar(16)")]
    public string InsightStoreId { get; set; }

    [Column("initials", TypeName = "varchar(6)")]
    public string Initials { get; set; }

    [Column("email", TypeName = "varchar(48)")]
    public string Email { get; set; }

    [Column("ip_addr", TypeName = "varchar(256)")]
    public string IpAddr { get; set; }

    /// <summary>
    /// ushort limits the timeout to the range 0 to 65535.
    /// </summary>
    [Column("idle_timeout")]
    public ushort IdleTimeout { get; set; }

    [Column("show_warn_storeid")]
    public byte ShowWarnStoreid { get; set; }

    [Column("show_warn_opendrawer")]
    public byte ShowWarnOpendrawer { get; set; }

    [Column("hs_ver")]
    public byte HsVer { get; set; }

    [Column("status")]
    public byte Status { get; set; }

    [Column("role_id", TypeName = "int(32)")]
    public int RoleId { get; set; }

    /// <summary>
    /// Nullable ushort, so a missing level reads as null rather than 0.
    /// </summary>
    [Column("api_log_level")]
    public ushort? ApiLogLevel { get; set; }

    [Column("prev_sys_id", TypeName = "int(10)")]
    public int? PrevSysId { get; set; }

    [Column("collections_available", TypeName = "int(10)")]
    public int? CollectionsAvailable { get; set; }
}
