using DAL.Recruitment;

namespace BLL.Recruitment._IAppServices
{
    /// <summary>
    /// A service whose saves are audited with the caller's LogData.
    /// </summary>
    public interface ILogData
    {
        LogData LogData { get; set; }
    }
}
