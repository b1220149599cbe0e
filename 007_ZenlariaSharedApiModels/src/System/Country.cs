/*
 * Country with a uint id, a name and a CountryIso3 code.
 */
namespace Zenlaria.Shared.Api.Models.System;

public class Country
{
   public uint Id { get; set; } 
   public string CountryName { get; set; }
   public string CountryIso3 { get; set; }
}
