/*
 * Exposes a settable LogData that a service can pass on to its unit of work.
 */
using DAL.Archive;

namespace BLL.Archive._IAppServices
{
    public interface ILogData
    {
        LogData LogData { get; set; }
    }
}
