/*
 * Holds a window's width and height as integers.
 */
namespace Zenlaria.App.Components.Models;

public class WindowSize
{
    public int Width { get; set; }
    public int Height { get; set; }
}
