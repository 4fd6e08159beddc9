-- Part of the SQL Server stand-in: the stored procedure GetPaginatedArchiveRequests, run by SqlCommand with
-- CommandType.StoredProcedure. A null parameter means no filter. One page of ArchiveRequests, newest first,
-- each row with TotalRecords = all matching rows.
SELECT EmployeeCode, RequestId, DepartmentApproval, RequestTypeCode, FromDate, ToDate, TypeName, TypeNameAr, CreationDate,
       FileName, EmployeeNameEn, EmployeeNameAR, RequestTypeNameEn, RequestTypeNameAR, ArchTypeCode,
       COUNT(*) OVER () AS TotalRecords
FROM ArchiveRequests
WHERE (@StartDate IS NULL OR date(FromDate) >= date(@StartDate))
  AND (@EndDate IS NULL OR date(ToDate) <= date(@EndDate))
  AND (@RequestTypeCode IS NULL OR RequestTypeCode = @RequestTypeCode)
  AND (@EmployeeCode IS NULL OR EmployeeCode = @EmployeeCode)
ORDER BY CreationDate DESC, RequestId DESC
LIMIT @PageSize OFFSET (@PageNumber - 1) * @PageSize;
