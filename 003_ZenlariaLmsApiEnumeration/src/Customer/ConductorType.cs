/*
 * Lists roles a person can hold, 0 to 3 with lower-case Description text, plus three further
 * actions numbered 4 to 6.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.Customer
{
    public enum ConductorType : int
    {
        [Description("none")]
        None = 0,
        [Description("principal")]
        Principal = 1,
        [Description("officer")]
        Officer = 2,
        [Description("director")]
        Director = 3,
        /// <summary>
        /// This member and the two after it carry no Description, unlike 0 to 3.
        /// </summary>
        AddToEmail = 4,
        AddToDM = 5,
        SendNotification = 6
    }
}
