namespace Zenlaria.Lms.Api.Enumeration.DataItemAttribute;

/// <summary>
/// How a generic data input step's list values are stored, as its DataType: InnerOuterString keeps
/// an inner id as the value and the outer text apart (the custom-field case, DataType 1, whose text
/// is saved as CustomFieldText); OuterString stores the shown text itself as the value.
/// </summary>
public enum ListDataType : uint
{
    InnerOuterString = 1,
    OuterString = 2,
}
