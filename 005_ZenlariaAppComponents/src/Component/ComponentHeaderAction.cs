namespace Zenlaria.App.Components.Component
{
    /// <summary>
    /// Represents an action to be displayed as a button in the ComponentHeader.
    /// </summary>
    public class ComponentHeaderAction
    {
        /// <summary>
        /// The icon displayed on the button.
        /// </summary>
        public string Icon { get; set; } = string.Empty;

        /// <summary>
        /// The title/tooltip attached to the button.
        /// </summary>
        public string Title { get; set; } = string.Empty;

        /// <summary>
        /// The action to run on button click.
        /// </summary>
        public Action Action { get; set; }
    }
}
