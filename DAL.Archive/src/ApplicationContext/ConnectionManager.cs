/*
 * Keeps per-request database settings and turns them into connection strings for the branch, log,
 * central client and payroll databases, then loads the branch record and country code from the
 * client database. Callers set dbServer, dbName, logDbName, dbClientServer, BranchId and ActionBy,
 * then call SetAppConnectionString, which also copies the results into ConnectionStringData.
 * SetPayrollConnectionString is a separate step that fills the payroll and log strings from the
 * loaded branch row.
 */
using System.Linq;
using Dapper;
using DALTATO.Dapper;
using System.Data.SqlClient;
using SharedKernel.Global;
using SharedKernel.Global.Dto;
using DALTATO.ExtensionMethods;

namespace DAL.Archive.ApplicationContext
{
    /// <summary>
    /// Connection state for one branch, held per request (async-local), so concurrent requests of
    /// other branches or databases do not overwrite it.
    /// dbServer, dbName and BranchId must be set before calling SetAppConnectionString.
    /// </summary>
    public class ConnectionManager
    {
        /// <summary>
        /// AsyncLocal values flow into async calls made after they are set, but a value set inside
        /// an awaited async method is not seen by its caller afterwards; both setter methods here
        /// are synchronous, so their writes stay visible to the code that calls them.
        /// </summary>
        static readonly AsyncLocal<string> _dbServer = new(), _dbClientServer = new(), _dbName = new(), _logDbName = new();
        static readonly AsyncLocal<string> _branchCs = new(), _branchLogCs = new(), _erpClientCs = new(), _countryCode = new();
        static readonly AsyncLocal<BranchModel> _branch = new();
        static readonly AsyncLocal<int> _clientCode = new(), _actionBy = new(), _branchId = new();
        public static string dbServer { get => _dbServer.Value; set => _dbServer.Value = value; }
        public static string dbClientServer { get => _dbClientServer.Value; set => _dbClientServer.Value = value; }
        public static string dbName { get => _dbName.Value; set => _dbName.Value = value; }
        public static string logDbName { get => _logDbName.Value; set => _logDbName.Value = value; }
        /// <summary>
        /// PayrollServerName, PayrollDataBaseName and PayrollConnectionString are plain statics, so
        /// unlike the fields above they are shared by all requests.
        /// </summary>
        public static string PayrollServerName;
        public static string PayrollDataBaseName;
        /// <summary>
        /// The client database name is fixed; only its server comes from dbClientServer.
        /// </summary>
        static string dbClientName => "DALTATO.ERP_Client";
        public static string BranchConnectionString { get => _branchCs.Value; set => _branchCs.Value = value; }
        public static string BranchLogConnectionString { get => _branchLogCs.Value; set => _branchLogCs.Value = value; }
        public static string PayrollConnectionString { get; set; }
        public static string ErpClientConnectionString { get => _erpClientCs.Value; set => _erpClientCs.Value = value; }

        public static BranchModel Branch { get => _branch.Value; set => _branch.Value = value; }
        public static int ClientCode { get => _clientCode.Value; set => _clientCode.Value = value; }
        public static int ActionBy { get => _actionBy.Value; set => _actionBy.Value = value; }
        public static int BranchId { get => _branchId.Value; set => _branchId.Value = value; }
        public static string CountryCode { get => _countryCode.Value; set => _countryCode.Value = value; }

        public static void SetAppConnectionString()
        {
            // An empty string, not null, is stored when either the server or the database name is
            // missing.
            BranchConnectionString = string.IsNullOrEmpty(dbServer) || string.IsNullOrEmpty(dbName) ? string.Empty :
                                        ConnectionStringData.GetConnectionString(null, dbServer, dbName);
            // Built without the checks above, even when dbServer or logDbName is empty.
            BranchLogConnectionString = ConnectionStringData.GetConnectionString(null, dbServer, logDbName);


            // When this guard fails, ErpClientConnectionString keeps the value this flow had
            // before, which is null if it was never set.
            if (!string.IsNullOrEmpty(dbClientServer) && BranchId > 0)
                ErpClientConnectionString = ConnectionStringData.GetConnectionString(null, dbClientServer, dbClientName);
            ConnectionStringData.BranchConnectionString = BranchConnectionString;
            ConnectionStringData.ErpClientConnectionString = ErpClientConnectionString;
            ConnectionStringData.BranchId = BranchId;
            ConnectionStringData.ActionBy = ActionBy;
            ConnectionStringData.CheckConnectionStringValid();

            // Branch and CountryCode are reloaded only when a client server is set and BranchId is
            // positive. Otherwise they keep this request's earlier values (none without a BranchId).
            if (!string.IsNullOrEmpty(dbClientServer) && BranchId > 0)
            {
                // FirstOrDefault leaves Branch null, and the next query leaves CountryCode null,
                // when no matching row exists.
                Branch = DapperDataLayer.Query<BranchModel>(ErpClientConnectionString, $"SELECT * FROM Branches WHERE BranchId='{BranchId}'", null).FirstOrDefault();

                CountryCode = DapperDataLayer.Query<string>(ErpClientConnectionString, @$"  select ValueSetting from AppSettingsBranches where  BranchId='{BranchId}' and AppSettingId=3 ", null).FirstOrDefault();
            }

        }
        public static void SetPayrollConnectionString()
        {
            if (!string.IsNullOrEmpty(dbClientServer) && BranchId > 0)
            {
                ErpClientConnectionString = ConnectionStringData.GetConnectionString(null, dbClientServer, dbClientName);
                Branch = DapperDataLayer.Query<BranchModel>(ErpClientConnectionString, $"SELECT * FROM Branches WHERE BranchId='{BranchId}'", null).FirstOrDefault();

                // Dereferences Branch, so a BranchId with no row in Branches throws
                // NullReferenceException here; the payroll server and database come from the
                // branch row, not from the fields above.
                PayrollConnectionString = ConnectionStringData.GetConnectionString(null, Branch.PayrollServerName, Branch.PayrollDataBaseName);

                // Replaces the log string built by SetAppConnectionString with one using the
                // branch row's log database name instead of logDbName.
                BranchLogConnectionString = ConnectionStringData.GetConnectionString(null, dbServer, Branch.LogDatabaseName);

                CountryCode = DapperDataLayer.Query<string>(ErpClientConnectionString, @$"  select ValueSetting from AppSettingsBranches where  BranchId='{BranchId}' and AppSettingId=3 ", null).FirstOrDefault();

            }

        }
    }
}
