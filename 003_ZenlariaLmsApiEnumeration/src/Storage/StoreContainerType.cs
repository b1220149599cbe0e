/*
 * Storage container kinds; Permanent is 0, so it is the default value.
 */
namespace Zenlaria.Lms.Api.Enumeration.Storage
{
    public enum StoreContainerType
    {
        Permanent = 0,
        Temporary = 1
    }
}
