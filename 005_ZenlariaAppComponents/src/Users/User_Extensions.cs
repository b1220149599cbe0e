/*
 * Builds uppercase initials for a user from FullName split on spaces.
 */
using System;
using Zenlaria.Shared.Api.Models.Administration;

namespace Zenlaria.App.Components.Users
{
    public static class User_Extensions
    {
        public static string GetAbbreviation(this UserSearchUser user)
        {
            var parts = user.FullName.Split(' ');
            // Exactly two parts give both initials, so "red fox" becomes "RF"; any other count
            // gives only the first letter, so "a b c" becomes "A".
            if (parts.Length == 2)
            {
                return $"{parts[0][0]}{parts[1][0]}".ToUpper();
            }
            else 
            {
                return parts[0][0].ToString().ToUpper();
            }
        }
    }
}
