namespace DAL.AdditionalHR
{
    /// <summary>
    /// Carries who made a change, from which address and which menu, into the audit log. The
    /// description fields are filled by the unit of work from the user and menu tables.
    /// </summary>
    public class LogData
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

        /// <summary>
        /// When auditing is off, only the flag is set.
        /// </summary>
        public static LogData CreateLogData(string iPAddress, int userCode, int menuCode, string userNameWin, bool IsAuditingDataEnabled)
        {
            if (IsAuditingDataEnabled)
            {
                return new LogData()
                {
                    IPAddress = iPAddress,
                    UserCode = userCode,
                    MenuCode = menuCode,
                    UserNameWin = userNameWin,
                    IsAuditingDataEnabled = IsAuditingDataEnabled
                };
            }
            return new LogData()
            {
                IsAuditingDataEnabled = IsAuditingDataEnabled
            };
        }
    }
}
