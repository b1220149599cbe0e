/*
 * Holds a nullable uint Id together with a nullable Type string.
 */
using System;

namespace Zenlaria.App.Components.Helper;

public class DdlUInt
{
    public uint? Id { get; set; }
    public string? Type { get; set; }
}
