/*
 * Holds a nullable string Id together with a nullable Type string.
 */
using System;

namespace Zenlaria.App.Components.Helper;

public class DdlString
{
    public string? Id { get; set; }
    public string? Type { get; set; }
}
