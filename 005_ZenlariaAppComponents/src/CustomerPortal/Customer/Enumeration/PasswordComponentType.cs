namespace Zenlaria.App.Components.CustomerPortal.Customer.Enumeration
{
    /// <summary>
    /// Represents the different types of password-related components.
    /// </summary>
    public enum PasswordComponentType
    {
        /// <summary>
        /// Represents a reset password component.
        /// </summary>
        Reset,

        /// <summary>
        /// Represents a component indicating that a user was found.
        /// </summary>
        UserFound,

        /// <summary>
        /// Represents a component indicating that a user was not found.
        /// </summary>
        UserNotFound
    }
}
