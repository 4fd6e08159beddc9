-- Part of the SQL Server stand-in: the ERP's own tables that no model of this code base maps.
-- Run (CREATE TABLE IF NOT EXISTS) the first time the stand-in opens a database file.
CREATE TABLE IF NOT EXISTS Branches(BranchId INTEGER PRIMARY KEY, BranchName TEXT, DCenterFolderName TEXT, PayrollServerName TEXT,
    PayrollDataBaseName TEXT, LogDatabaseName TEXT);
CREATE TABLE IF NOT EXISTS AppSettingsBranches(BranchId INTEGER, AppSettingId INTEGER, ValueSetting TEXT);
CREATE TABLE IF NOT EXISTS ConfigParameter(ConfigKey TEXT PRIMARY KEY, ConfigValue TEXT);
-- The group-privilege table.
CREATE TABLE IF NOT EXISTS SecurityGroupPrivilege(SecurityGroupCode INTEGER, SystemMenuCode INTEGER);
-- The employee-request table read by GetPaginatedArchiveRequests (columns = Models.Archive.ArcEmpRequestDto).
CREATE TABLE IF NOT EXISTS ArchiveRequests(EmployeeCode INTEGER, RequestId INTEGER, DepartmentApproval INTEGER, RequestTypeCode INTEGER,
    FromDate TEXT, ToDate TEXT, TypeName TEXT, TypeNameAr TEXT, CreationDate TEXT, FileName TEXT, EmployeeNameEn TEXT,
    EmployeeNameAR TEXT, RequestTypeNameEn TEXT, RequestTypeNameAR TEXT, ArchTypeCode INTEGER);
CREATE TABLE IF NOT EXISTS AuditData(AuditDataId INTEGER PRIMARY KEY AUTOINCREMENT, TableName TEXT, KeyValues TEXT, ActionType TEXT,
    OldValues TEXT, NewValues TEXT, UserCode INTEGER, UserDescription TEXT, MenuCode INTEGER, MenuDescription TEXT, IPAddress TEXT,
    UserNameWin TEXT, ActionDate TEXT);
