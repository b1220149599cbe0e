/*
 * Holds a nullable int Id together with a nullable Type string.
 */
using System;

namespace Zenlaria.App.Components.Helper;

public class DdlInt
{
    public int? Id { get; set; }
    public string? Type { get; set; }
}
