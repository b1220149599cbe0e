/*
 * Converts between enum values and their Description attribute text in both directions, falling
 * back to member names when no description matches.
 */
using System.ComponentModel;
using System.Reflection;

namespace Zenlaria.Lms.Api.Enumeration;

public static class Helper
{
    public static string GetEnumDescription(Enum enumConstant)
    {
        // An undefined number or a combined flags value has no matching field, so its ToString
        // text is returned.
        FieldInfo fi = enumConstant.GetType().GetField(enumConstant.ToString());
        if (fi == null)
        {
            return enumConstant.ToString();
        }

        DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);

        return attributes.Length > 0
                    ? attributes[0].Description
                    : enumConstant.ToString();
    }

    public static T GetEnumValueFromDescription<T>(string description) where T : struct, IConvertible
    {
        if (!typeof(T).IsEnum)
        {
            throw new ArgumentException("T must be an enumerated type");
        }

        // The enum's hidden value__ field has no Description and is skipped. The first description
        // that matches after lowercasing both sides wins.
        foreach (var field in typeof(T).GetFields())
        {
            var attribute = field.GetCustomAttributes(typeof(DescriptionAttribute), false) as DescriptionAttribute[];

            if (attribute != null && attribute.Length > 0)
            {
                if (attribute[0].Description.ToLower() == description.ToLower())
                {
                    return (T)Enum.Parse(typeof(T), field.Name);
                }
            }
        }

        // With no description match, the text is parsed as a member name or number, and unknown
        // text throws. For example, "Workflow" resolves here, while "WORKFLOW_COMMON_TITLE"
        // already matched in the loop.
        return (T)Enum.Parse(typeof(T), description);
    }
}
