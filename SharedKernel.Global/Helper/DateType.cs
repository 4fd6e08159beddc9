namespace SharedKernel.Global.Helper;

/// <summary>
/// Calendar asked of DateUtilities.ConvertDateToHijri.
/// </summary>
public enum DateType
{
    Hijri = 1
}
