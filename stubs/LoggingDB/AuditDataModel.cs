// Stand-in for the maker's audit-log library (LoggingDB): one row of the AuditData table.
namespace LoggingDB
{
    public class AuditDataModel
    {
        public string TableName { get; set; }
        public string KeyValues { get; set; }
        public string ActionType { get; set; }
        public string OldValues { get; set; }
        public string NewValues { get; set; }
        public int UserCode { get; set; }
        public string UserDescription { get; set; }
        public int MenuCode { get; set; }
        public string MenuDescription { get; set; }
        public string IPAddress { get; set; }
        public string UserNameWin { get; set; }
        public DateTime ActionDate { get; set; }

        /// <summary>An added row's entry: its key and values are read again when the row is logged, after the save.</summary>
        internal Microsoft.EntityFrameworkCore.ChangeTracking.EntityEntry AddedEntry;
    }
}
