// Stand-in for the maker's audit-log library (LoggingDB.Model): who made a change, from where, in which menu.
namespace LoggingDB.Model
{
    public class LogDataModel
    {
        public string IPAddress;
        public int UserCode;
        public int MenuCode;
        public string UserNameWin;
        public string UserDescription;
        public string UserDescriptionAr;
        public string MenuDescription;
        public string MenuDescriptionAr;
        public string Remarks;
        public string RemarksAr;
        public bool IsAuditingDataEnabled;
    }
}
