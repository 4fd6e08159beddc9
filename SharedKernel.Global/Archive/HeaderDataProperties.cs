using System.Globalization;
using SharedKernel.Global;

namespace SharedKernel.Archive;

/// <summary>
/// Language of the current request for the Archive module. Like DAL.Archive's AppConfiguration,
/// only the ar-EG culture (any letter case) counts as Arabic.
/// </summary>
public static class HeaderDataProperties
{
    public static Languages CurrentLanguage =>
        CultureInfo.CurrentCulture.Name.ToLower() == "ar-eg" ? Languages.Arabic : Languages.English;

    public static bool IsArabicLanguage => CurrentLanguage == Languages.Arabic;
}
