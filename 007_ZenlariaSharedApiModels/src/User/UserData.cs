/*
 * Bundles a user with the drawer menu tree, company messages, style preferences and one user
 * preference in UserData. Smaller types cover groups, roles and API users. UserId is a record, so
 * two instances with the same value and kind compare equal.
 */
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Shared.Api.Models.User
{
    using global::System;
    using global::System.Collections.Generic;

    public class ApiUser
    {
        public uint UserId { get; set; }
        public string DisplayName { get; set; }
    }

    public class CompanyMessage
    {
        public int Id { get; set; }
        public int? CompanyId { get; set; }
        public int? UserId { get; set; }
        public string FullName { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? ExpireDate { get; set; }
        public string Message { get; set; }
        public bool? Status { get; set; }
    }

    public class GroupDomain
    {
        public int GroupId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string ToolTip { get; set; }
    }

    public class LmsStylePreference
    {
        public uint Id { get; set; }
        public uint CompanyId { get; set; }
        public uint TypeId { get; set; }
        public string Value { get; set; }
    }

    public class Role
    {
        public uint Id { get; set; }
        public string Name { get; set; }
    }

    public class User
    {
        /// <summary>
        /// UserId and CompanyId are nullable while StoreId is not, so an unset store reads as 0.
        /// </summary>
        public uint? UserId { get; set; }
        public uint? CompanyId { get; set; }
        public string CompanyName { get; set; }
        public uint StoreId { get; set; }
        public string SelectedStoreName { get; set; }
        public string TypeName { get; set; }
        public string Location { get; set; }
        public DateTime? StoreBusinessDate { get; set; }
        public string LogonName { get; set; }
        public string Initials { get; set; }
        public string Fullname { get; set; }
        public string Email { get; set; }
        public List<GroupDomain> Groups { get; set; }
        public bool? IsProd { get; set; }
        /// <summary>
        /// True only when LogonName is non-null and ends with the fixed vendor suffix. EndsWith
        /// here is case sensitive and culture aware, so a suffix written in upper case gives false.
        /// </summary>
        public bool IsZenlariaUser => this.LogonName?.EndsWith("@vendor.example") == true;
        public int IdleTimeout { get; set; }
        public UserType UserType { get; set; }
    }

    public class UserData
    {
        public User User { get; set; }
        public List<DrawerItem> Menu { get; set; }

        public List<CompanyMessage> CompanyMessages { get; set; }

        public List<LmsStylePreference> LmsStylePreferences { get; set; }

        public UserPreference UserPreference { get; set; }
    }


    public record UserId(uint Value, UserKind Kind)
    {
        /// <summary>
        /// Builds a new instance on each read, but record equality makes every Empty equal to any
        /// other UserId(0, UserKind.None).
        /// </summary>
        public static UserId Empty => new UserId(0, UserKind.None);
    }
}
