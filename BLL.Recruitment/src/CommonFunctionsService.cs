using DAL.Recruitment;
using SharedKernel.Recruitment;

namespace BLL.Recruitment.AppServices
{
    /// <summary>
    /// Base of the recruitment services.
    /// </summary>
    public class CommonFunctionsService
    {
        public CommonFunctionsService(IUnitOfWork unitOfWork)
        {
        }

        /// <summary>
        /// The UTC time in the client's time zone (HeaderDataProperties.TimeZoneInfo), or in this
        /// machine's zone while none is set.
        /// </summary>
        public DateTime GetClientDateTime(DateTime utcDateTime)
        {
            return TimeZoneInfo.ConvertTimeFromUtc(DateTime.SpecifyKind(utcDateTime, DateTimeKind.Utc), HeaderDataProperties.TimeZoneInfo ?? TimeZoneInfo.Local);
        }
    }
}
