/*
 * Builds MultiLingualValue entries for a fixed list of supported cultures.
 * InitializeMultilingualValue makes one entry, InitializeMultiLingualValues maps it over every
 * culture, and EnsureMultilingualValueCultures appends entries for cultures a list lacks.
 */
using Microsoft.Extensions.Localization;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Text.Json.Serialization;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.ResourceFiles;

public static class LocalizationInformation
{
    /// <summary>
    /// Expression-bodied, so each access builds a new array of new CultureInfo objects; false turns
    /// off user-overridden culture settings.
    /// </summary>
    public static CultureInfo[] CulturesInfos =>
    [
        new CultureInfo("en-US", false),
        new CultureInfo("es-US", false),
    ];

    public static List<MultiLingualValue> InitializeMultiLingualValues(IStringLocalizer localizer, string defaultValue = null, string defaultValueToken = null)
        => CulturesInfos.Select(c => InitializeMultilingualValue(localizer, c, defaultValue, defaultValueToken)).ToList();

    public static void EnsureMultilingualValueCultures(IStringLocalizer localizer, List<MultiLingualValue> source, string defaultValue = null, string defaultValueToken = null)
    {
        if (source == null || !source.Any())
        {
            // An empty list is filled with the defaults, as missing cultures are below; a null
            // list stays null and nothing is added.
            source?.AddRange(InitializeMultiLingualValues(localizer, defaultValue, defaultValueToken));
        }
        else
        {
            // Matches CultureName against CultureInfo.Name, so a list holding only "en-US" gets
            // one "es-US" entry appended; existing entries are left unchanged.
            var missingCultureInfos = CulturesInfos.Where(cultureInfo => !source.Any(x => x.CultureName == cultureInfo.Name)).ToList();
            foreach (var cultureInfo in missingCultureInfos)
            {
                source.Add(InitializeMultilingualValue(localizer, cultureInfo, defaultValue, defaultValueToken));
            }
        }
    }

    public static MultiLingualValue InitializeMultilingualValue(IStringLocalizer localizer, CultureInfo cultureInfo, string defaultValue = null, string defaultValueToken = null)
    {
        var mlv = new MultiLingualValue()
        {
            CultureName = cultureInfo.Name,
        };
        // A literal defaultValue takes precedence over defaultValueToken when both are passed.
        if (defaultValue != null)
        {
            mlv.Value = defaultValue;
        }
        else if (defaultValueToken != null)
        {
            // The localizer returns a LocalizedString, which is converted implicitly to its text.
            mlv.Value = localizer[defaultValueToken];
        }
        else
        {
            mlv.Value = String.Empty;
        }
        return mlv;
    }
}
