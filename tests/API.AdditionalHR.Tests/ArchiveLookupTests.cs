/*
 * Integration tests for the lookup-style archive endpoints: employee document types, employee
 * requests, per-user storage quotas, and country, city, user-type and security-group lists. The
 * static import of TestHost lets Ok and AssertBadRequest be called unqualified. Ok hands back the
 * response body text, which some checks search with Assert.Contains. Each test seeds its own rows
 * with raw SQL and distinct codes, because all tests share one database.
 */
using System.Net;
using System.Net.Http.Json;
using Models.Archive.Resource;
using Xunit;
using static API.AdditionalHR.Tests.TestHost;

namespace API.AdditionalHR.Tests;

/// <summary>Employee document types, employee requests, storage quotas and the archive lookups.</summary>
public class ArchiveLookupTests : IClassFixture<TestHost>
{
    readonly TestHost _host;
    public ArchiveLookupTests(TestHost host) => _host = host;

    [Fact]
    public async Task EmployeeDocumentTypesAddEditGetListQuickSearchAndDelete()
    {
        var c = _host.Client();
        // Adding a type returns the new row, with the code the server gave it.
        var added = TestHost.Json(await c.PostAsJsonAsync("/api/ArcEmpDocumentType", new { Name = "Passport", Arabic_Name = "جواز سفر", ShortName = "PP", IsAvailableToEmployee = true }));
        var id = added.GetProperty("documentTypeCode").GetInt32();
        // A second type, so the list call has more than the edited one to show.
        await Ok(c.PostAsJsonAsync("/api/ArcEmpDocumentType", new { Name = "Visa", Arabic_Name = "تأشيرة", ShortName = "VI" }));

        // The PUT body leaves out IsAvailableToEmployee, and the read-back below shows false, so
        // the earlier true is not kept.
        await Ok(c.PutAsJsonAsync($"/api/ArcEmpDocumentType/{id}", new { Name = "Passport copy", Arabic_Name = "صورة جواز", ShortName = "PC" }));
        var one = TestHost.Json(await c.GetAsync($"/api/ArcEmpDocumentType/{id}"));
        Assert.Equal("صورة جواز", one.GetProperty("arabic_Name").GetString());
        Assert.False(one.GetProperty("isAvailableToEmployee").GetBoolean());
        // The audit block keeps the creating user, 1.
        Assert.Equal(1, one.GetProperty("audit").GetProperty("createdBy").GetInt32());

        // The list is checked as raw text for the quoted name "Visa".
        Assert.Contains("\"Visa\"", await Ok(c.GetAsync("/api/ArcEmpDocumentType")));
        var page = TestHost.Json(await c.PostAsJsonAsync("/api/ArcEmpDocumentType/GetArcEmpDocumentTypeSearch",
            new { IsQuickSearch = true, SrchQuickSearch = "copy", PagingRequest = new { Page = 1, PageSize = 10 } }));
        Assert.Equal(1, page.GetProperty("count").GetInt32());
        Assert.Equal(id, page.GetProperty("items")[0].GetProperty("documentTypeCode").GetInt32());

        // A type with no documents can be deleted, and its row is gone.
        await Ok(c.DeleteAsync($"/api/ArcEmpDocumentType/{id}"));
        Assert.Equal(0, _host.Scalar<int>("SELECT COUNT(*) FROM ArcEmp_DocumentTypes WHERE DocumentTypeCode = @id", new { id }));
    }

    [Fact]
    public async Task EmployeeDocumentTypeUnknownOrUnmatchedOrInUseAnswers400()
    {
        var c = _host.Client();
        // An unknown id answers 400 with ArcEmpDocumentTypeNotExist.
        await AssertBadRequest(c.GetAsync("/api/ArcEmpDocumentType/9999"), ArchiveCommonRes.ArcEmpDocumentTypeNotExist);
        // A search with no matches also answers 400, not an empty page.
        await AssertBadRequest(c.PostAsJsonAsync("/api/ArcEmpDocumentType/GetArcEmpDocumentTypeSearch",
            new { IsQuickSearch = true, SrchQuickSearch = "no such type", PagingRequest = new { Page = 1, PageSize = 10 } }), ArchiveCommonRes.ArcEmpDocumentTypeNotExist);

        _host.Sql("INSERT INTO ArcEmp_DocumentTypes (DocumentTypeCode, Name, Arabic_Name, IsAvailableToEmployee) VALUES (500, 'Used', 'مستخدم', 1)");
        _host.Sql("INSERT INTO Employees (EmployeeCode, Name, Arabic_Name) VALUES (500, 'Used by', 'مستخدم')");
        // A document for employee 500 refers to type 500, which blocks deleting that type.
        _host.Sql("INSERT INTO ArcEmp_Documents (DocumentTypeCode, EmployeeCode, FileName) VALUES (500, 500, 'x.pdf')");
        await AssertBadRequest(c.DeleteAsync("/api/ArcEmpDocumentType/500"), ArchiveCommonRes.MsgDocumentTypeExistRelatedToDocument);
        // The refused delete leaves the type in place.
        Assert.Equal(1, _host.Scalar<int>("SELECT COUNT(*) FROM ArcEmp_DocumentTypes WHERE DocumentTypeCode = 500"));
    }

    [Fact]
    public async Task EmployeeRequestsPageThroughTheStoredProcedureAndNoneAnswers400()
    {
        _host.Client();
        // Employee 700 has requests 1 (type 3) and 2 (type 4); employee 701 has request 3 (type
        // 3).
        _host.Sql(@"INSERT INTO ArchiveRequests (EmployeeCode, RequestId, RequestTypeCode, FromDate, ToDate, CreationDate, EmployeeNameEn, EmployeeNameAR, ArchTypeCode)
                    VALUES (700, 1, 3, '2026-01-01', '2026-01-05', '2026-01-01', 'Ali', 'علي', 1), (700, 2, 4, '2026-02-01', '2026-02-03', '2026-02-01', 'Ali', 'علي', 1),
                           (701, 3, 3, '2026-03-01', '2026-03-02', '2026-03-01', 'Mona', 'منى', 1)");
        var c = _host.Client();
        // Page 2 with size 1 holds RequestId 2, while count reports all 3 matching rows, not the
        // page size.
        var page = TestHost.Json(await c.PostAsJsonAsync("/api/ArcEmpRequest/GetArcEmpRequest", new { PagingRequest = new { Page = 2, PageSize = 1 } }));
        Assert.Equal(3, page.GetProperty("count").GetInt32());
        Assert.Equal(2, page.GetProperty("items")[0].GetProperty("requestId").GetInt32());

        var filtered = TestHost.Json(await c.PostAsJsonAsync("/api/ArcEmpRequest/GetArcEmpRequest",
            new { EmployeeCode = 700, RequestTypeCode = 3, PagingRequest = new { Page = 1, PageSize = 10 } }));
        Assert.Equal(1, filtered.GetProperty("count").GetInt32());
        Assert.Equal("علي", filtered.GetProperty("items")[0].GetProperty("employeeNameAR").GetString());

        // An employee with no requests answers 400 with the document not-exist message.
        await AssertBadRequest(c.PostAsJsonAsync("/api/ArcEmpRequest/GetArcEmpRequest",
            new { EmployeeCode = 999, PagingRequest = new { Page = 1, PageSize = 10 } }), ArchiveCommonRes.ArcEmpDocumentNotExist);
    }

    [Fact]
    public async Task StorageQuotasListPerSectionInArabicAndSaveWithinTheLimit()
    {
        var c = _host.Client();
        _host.Sql("INSERT INTO Sections (SectionCode, Name, Arabic_Name) VALUES ('S1', 'Sales', 'المبيعات'), ('S2', 'Stores', 'المخازن')");
        _host.Sql("INSERT INTO Employees (EmployeeCode, Name, Arabic_Name, SectionCode, Active) VALUES (801, 'Mona', 'منى', 'S1', 1), (802, 'Omar', 'عمر', 'S2', 1)");
        // Links security users 2 and 3 to employees 801 and 802, which puts them in sections S1
        // and S2.
        _host.Sql("UPDATE SecurityUser SET EmployeeCode = 801 WHERE SecurityUserCode = 2; UPDATE SecurityUser SET EmployeeCode = 802 WHERE SecurityUserCode = 3");
        _host.Sql("INSERT INTO Arc_Folder (FolderCode, FolderName, UserCode, CreatedBy) VALUES (80, 'Mine', 2, 2)");
        // User 2's folder holds 1048576 + 524288 = 1572864 bytes.
        _host.Sql("INSERT INTO Arc_File (FileName, FolderCode, FileSize, FileSerial, FileDate) VALUES ('a.txt', 80, 1048576, 1, '2026-01-01'), ('b.txt', 80, 524288, 2, '2026-01-01')");

        // Filtering by section S1 leaves user 2 alone, and the "ar" client gets Arabic employee
        // and section names.
        var rows = TestHost.Json(await _host.Client(1, "ar").GetAsync("/api/UsersArchiveStorage/GetUserArchiveStorageSearch?sectionCode=S1"));
        var row = Assert.Single(rows.EnumerateArray());
        Assert.Equal("منى", row.GetProperty("employeeName").GetString());
        Assert.Equal("المبيعات", row.GetProperty("sectionName").GetString());
        Assert.Equal(1572864m, row.GetProperty("fileSize").GetDecimal());
        // size is fileSize in mebibytes: 1572864 / 1048576 = 1.5.
        Assert.Equal(1.5m, row.GetProperty("size").GetDecimal());

        _host.Sql("INSERT INTO SecurityUserEmployee (SecurityUserCode, EmployeeCode, LocationCode, FullOption) VALUES (2, 802, 1, 1)");
        _host.Grant(5, 9012);
        // After user 2 is linked to employee 802 and Grant(5, 9012) is called, user 2's search
        // without a section returns a single row.
        var own = TestHost.Json(await _host.Client(2).GetAsync("/api/UsersArchiveStorage/GetUserArchiveStorageSearch"));
        // That row is in section S2, and the default client gets the English name "Stores".
        Assert.Equal("Stores", Assert.Single(own.EnumerateArray()).GetProperty("sectionName").GetString());

        // The body is a list, and each entry sets a user's MaxStorageSize.
        await Ok(c.PostAsJsonAsync("/api/UsersArchiveStorage", new[] { new { UserCode = 2, MaxStorageSize = 80 } }));
        Assert.Equal(80, _host.Scalar<int>("SELECT MaxStorageSize FROM SecurityUser WHERE SecurityUserCode = 2"));
        // 80 is accepted and 101 is refused with UserReachedMaxStorageSize.
        await AssertBadRequest(c.PostAsJsonAsync("/api/UsersArchiveStorage", new[] { new { UserCode = 2, MaxStorageSize = 101 } }), ArchiveCommonRes.UserReachedMaxStorageSize);
        // A quota of 1 is refused with MsgValidStorageCapacity when the entry states 2097152 bytes
        // (2 × 1048576) already in use.
        await AssertBadRequest(c.PostAsJsonAsync("/api/UsersArchiveStorage", new[] { new { UserCode = 2, MaxStorageSize = 1, FileSize = 2097152m } }), ArchiveCommonRes.MsgValidStorageCapacity);
        // Neither refused request changed the stored 80.
        Assert.Equal(80, _host.Scalar<int>("SELECT MaxStorageSize FROM SecurityUser WHERE SecurityUserCode = 2"));
    }

    [Fact]
    public async Task LookupsAnswerCountriesCitiesUserTypesGroupsAndGroupUsers()
    {
        var c = _host.Client();
        _host.Sql("INSERT INTO Country (CountryCode, Name, Arabic_Name) VALUES (1, 'Egypt', 'مصر'), (2, 'Oman', 'عمان')");
        _host.Sql("INSERT INTO City (CityCode, Name, Arabic_Name, CountryCode) VALUES (10, 'Cairo', 'القاهرة', 1), (11, 'Giza', 'الجيزة', 1), (20, 'Muscat', 'مسقط', 2)");
        _host.Sql(@"INSERT INTO UserType (UserTypeCode, Name, Arabic_Name, IsVisible) VALUES (10, 'Employee', 'موظف', 1), (11, 'Hidden', 'مخفي', 0),
                    (20, 'Manager', 'مدير', 1), (21, 'Director', 'مدير عام', 1), (22, 'Outside', 'خارج', 1)");
        _host.Sql("INSERT INTO PrivilegeGroups (PrivilegeGroupCode, EntityCode, SecurityGroupCode, AllUser, PrivilegeRelatedCode, CreatedBy, CreationDate) VALUES (1, 1, 5, 0, 1, 1, '2026-01-01')");
        _host.Sql("INSERT INTO PrivilegeGroupUserDetails (PrivilegeGroupCode, UserCode) VALUES (1, 2), (1, 3)");

        // The count of 2 assumes no other test seeds countries.
        Assert.Equal(2, TestHost.Json(await c.GetAsync("/api/ArchiveCommon/GetCountryList")).GetArrayLength());
        var cities = TestHost.Json(await c.GetAsync("/api/ArchiveCommon/GetCityList?CountryCode=1")).EnumerateArray().Select(x => x.GetProperty("name").GetString());
        // The cities are sorted before comparing, so the endpoint's own order doesn't matter; only
        // country 1's cities are returned.
        Assert.Equal(new[] { "Cairo", "Giza" }, cities.Order());
        Assert.Equal("مسقط", TestHost.Json(await c.GetAsync("/api/ArchiveCommon/GetCityById?cityCode=20")).GetProperty("arabic_Name").GetString());
        var types = TestHost.Json(await c.GetAsync("/api/ArchiveCommon/GetUserTypeAll")).EnumerateArray().Select(x => x.GetProperty("userTypeCode").GetInt32());
        // Type 11 is hidden and left out. Type 22 is visible but also missing, so visibility alone
        // does not decide which types are listed.
        Assert.Equal(new[] { 10, 20, 21 }, types.Order());
        // Checked as raw text for the quoted group name "Archivists".
        Assert.Contains("\"Archivists\"", await Ok(c.GetAsync("/api/ArchiveCommon/GetAllSecurityGroup")));

        var users = TestHost.Json(await _host.Client(1, "ar").GetAsync("/api/ArchiveCommon/GetSecurityUserByGroupCode?securityGroupCode=5"));
        // With the "ar" client, the single user of group 5 comes back as name and Arabic name
        // joined by " _ ".
        Assert.Equal("archivist _ أمين الأرشيف", Assert.Single(users.EnumerateArray()).GetProperty("userName").GetString());
        // The detail endpoint returns the group's user codes as a bare JSON array.
        Assert.Equal("[2,3]", await Ok(c.GetAsync("/api/ArchiveCommon/GetPrivilegeGroupUserDetail?privilegeGroupCode=1")));
    }
}
