namespace SharedKernel.Global;

/// <summary>
/// Interface languages. En and Ar are the short spellings of English and Arabic; Gr is Greek.
/// </summary>
public enum Languages
{
    English,
    Arabic,
    En = English,
    Ar = Arabic,
    Gr
}
