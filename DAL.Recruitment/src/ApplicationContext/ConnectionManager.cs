using DALTATO.Dapper;
using SharedKernel.Global;
using SharedKernel.Global.Dto;

namespace DAL.Recruitment.ApplicationContext
{
    /// <summary>
    /// Connection state of the current request's branch for the recruitment module, held per request
    /// (async-local; set per request by Startup). ActionBy is the user whose temp folder holds uploads.
    /// </summary>
    public class ConnectionManager
    {
        static readonly AsyncLocal<string> _dbServer = new(), _dbClientServer = new(), _dbName = new(), _logDbName = new();
        static readonly AsyncLocal<string> _branchCs = new(), _branchLogCs = new(), _erpClientCs = new();
        static readonly AsyncLocal<BranchModel> _branch = new();
        static readonly AsyncLocal<int> _clientCode = new(), _actionBy = new(), _branchId = new();
        public static string dbServer { get => _dbServer.Value; set => _dbServer.Value = value; }
        public static string dbClientServer { get => _dbClientServer.Value; set => _dbClientServer.Value = value; }
        public static string dbName { get => _dbName.Value; set => _dbName.Value = value; }
        public static string logDbName { get => _logDbName.Value; set => _logDbName.Value = value; }
        static string dbClientName => "DALTATO.ERP_Client";
        public static string BranchConnectionString { get => _branchCs.Value; set => _branchCs.Value = value; }
        public static string BranchLogConnectionString { get => _branchLogCs.Value; set => _branchLogCs.Value = value; }
        public static string ErpClientConnectionString { get => _erpClientCs.Value; set => _erpClientCs.Value = value; }

        public static BranchModel Branch { get => _branch.Value; set => _branch.Value = value; }
        public static int ClientCode { get => _clientCode.Value; set => _clientCode.Value = value; }
        public static int ActionBy { get => _actionBy.Value; set => _actionBy.Value = value; }
        public static int BranchId { get => _branchId.Value; set => _branchId.Value = value; }

        public static void SetAppConnectionString()
        {
            BranchConnectionString = string.IsNullOrEmpty(dbServer) || string.IsNullOrEmpty(dbName) ? string.Empty :
                                        ConnectionStringData.GetConnectionString(null, dbServer, dbName);
            BranchLogConnectionString = ConnectionStringData.GetConnectionString(null, dbServer, logDbName);

            // The branch row (its data-center folder) is reloaded only when a client server is set
            // and BranchId is positive; otherwise this request's earlier one stays (none without a BranchId).
            if (!string.IsNullOrEmpty(dbClientServer) && BranchId > 0)
            {
                ErpClientConnectionString = ConnectionStringData.GetConnectionString(null, dbClientServer, dbClientName);
                Branch = DapperDataLayer.Query<BranchModel>(ErpClientConnectionString, "SELECT * FROM Branches WHERE BranchId = @BranchId", new { BranchId }).FirstOrDefault();
            }
        }
    }
}
