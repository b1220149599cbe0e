/*
 * Holds a nullable ushort Id together with a nullable Type string.
 */
using System;

namespace Zenlaria.App.Components.Helper;

public class DdlUShort
{
    public ushort? Id { get; set; }
    public string? Type { get; set; }
}
