// DAL.Archive.Tables is imported by IArcFileAppService, which uses nothing from it.
namespace DAL.Archive.Tables
{
}
