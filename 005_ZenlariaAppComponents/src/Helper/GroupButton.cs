/*
 * Carries an icon, text, group class and selected flag; the three-argument constructor leaves
 * Selected false, and the four-argument one chains to it, then sets Selected.
 */
namespace Zenlaria.App.Components.Helper;

public class GroupButton
{
    public string Icon { get; set; }
    public string Text { get; set; }
    public string GroupClass { get; set; }
    public bool Selected { get; set; }

    public GroupButton(string icon, string text, string groupClass)
    {
        Icon = icon;
        Text = text;
        GroupClass = groupClass;
    }

    public GroupButton(string icon, string text, string groupClass, bool selected)
        : this(icon, text, groupClass)
    {
        Selected = selected;
    }
}
