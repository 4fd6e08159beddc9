/*
 * Maps the current culture to a language and holds one process-wide time zone, which stays null
 * until some caller assigns it.
 */
using SharedKernel.Global;
using System;
using System.Globalization;

namespace SharedKernel.Recruitment
{
    public static class HeaderDataProperties
    {
        public static Languages CurrentLanguage
        {
            // Any culture other than "en-US" in any casing, such as "en-GB", yields Arabic.
            get => CultureInfo.CurrentCulture.Name.ToLower() == "en-us" ? Languages.English : Languages.Arabic;
        }

        public static TimeZoneInfo TimeZoneInfo { get; set; }

        public static bool IsSecondLang => CultureInfo.CurrentCulture.Name.ToLower() != "en-us";
    }
}
