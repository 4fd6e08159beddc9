/*
 * Shared PMS helpers: the UI language taken from the current culture, a process-wide time zone
 * used to convert times for the client, and fixed field lengths, schema names and enum codes.
 * GetClientDateTime reads HeaderDataProperties.TimeZoneInfo, so that property must be assigned
 * before any conversion.
 */
using System;
using SharedKernel.Global;
namespace SharedKernel.PMS;

public static class HeaderDataProperties
{
    public static Languages CurrentLanguage
    {
        get
        {
            // The culture name is compared lower-cased, so "en-US" maps to En and "el-GR" to Gr,
            // and every other culture falls back to Ar.
            return System.Globalization.CultureInfo.CurrentCulture.Name.ToLower() == "en-us" ? Languages.En : 
                System.Globalization.CultureInfo.CurrentCulture.Name.ToLower() == "el-gr" ? Languages.Gr : Languages.Ar;
        }
    }

    public static TimeZoneInfo TimeZoneInfo { get; set; }
    /// <summary>
    /// True for any culture other than en-us, so Greek and Arabic both count as the second
    /// language.
    /// </summary>
    public static bool IsSecondLang => System.Globalization.CultureInfo.CurrentCulture.Name.ToLower() != "en-us";

}

public class HelperMethods
{
    public static DateTime GetClientDateTime(DateTime dateTime)
    {
        TimeZoneInfo toTimeZoneInfo = HeaderDataProperties.TimeZoneInfo;
        // The zone is one static value shared by every caller, and a null zone makes ConvertTime
        // throw.
        return TimeZoneInfo.ConvertTime(dateTime, toTimeZoneInfo);

    }
}
public static class PropertiesLengthFields
{
    public static int NameMaxLength => 150;
    public static int Arabic_NameMaxLength => 150;

    public static int _10_ => 10;
    public static int _20_ => 20;
    public static int _30_ => 30;
    public static int _50_ => 50;
    public static int _150_ => 150;
    public static int _200_ => 200;
    public static int _250_ => 250;
    public static int _500_ => 500;
    public static int _1000_ => 1000;
}
public static class DatabaseSettingsFields
{
    public static string AppraisalSchema => "Appraisal";
    public static string DboSchema => "dbo";
}
public enum AppraisalCalculationMethod
{ 
    Attendance = 1,
    Productivity = 2,
    StaffIncentive  = 3
    
}
public enum AttendanceShortAndLateType
{ 
    Late =1,
    Short = 2
}
public enum HowToMeasures
{
    Figure = 1,
    Saving = 2
}
public enum PeriodStatus
{
    StartEvaluation = 0,
    PendingForIncentive  = 1,
    FinishedIncentive  = 2,
    Finished  = 3,
}

public enum SystemMenus {
    PMS = 1094,
}
public enum TargetValueTypes
{
    Date = 1,
    Numeric = 2,
}

public enum WeightElementDependOn
{ 
    Position = 85 ,
    Employee = 86 ,
}
