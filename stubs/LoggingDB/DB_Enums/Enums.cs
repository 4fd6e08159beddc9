// Stand-in for the maker's audit-log library (LoggingDB.DB_Enums): only imported with `using static`.
namespace LoggingDB.DB_Enums
{
    public static class Enums
    {
    }
}
