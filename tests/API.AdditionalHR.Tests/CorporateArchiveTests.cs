/*
 * Covers the corporate archive end to end over HTTP: categories, projects, document types, project
 * documents, change requests and approvals. The constructor seeds countries, cities, group grants
 * and a user type once per fixture. Helper methods then build category, project, type and document
 * chains on top of that seed, each keyed by a serial the test chooses. Access is driven by
 * privilege groups: group 5 is attached to projects with no user list, and user 2 reaches those
 * projects through it, while user 3 sees documents only by asking for changes. Results are checked
 * through API responses, direct SQL and the branch folder on disk.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using Models.Archive.Resource;
using Xunit;
using static API.AdditionalHR.Tests.TestHost;

namespace API.AdditionalHR.Tests;

/// <summary>The corporate archive: categories, projects, document types, project documents, change requests and approvals.</summary>
public class CorporateArchiveTests : IClassFixture<TestHost>
{
    readonly TestHost _host;
    /// <summary>
    /// This client acts as user 1 and makes every setup write.
    /// </summary>
    readonly HttpClient _admin;
    /// <summary>
    /// Paging body reused for the request and approval searches: page 1, up to 50 rows.
    /// </summary>
    static readonly object Page = new { PagingRequest = new { Page = 1, PageSize = 50 } };

    public CorporateArchiveTests(TestHost host)
    {
        _host = host;
        _admin = host.Client(1);
        // xUnit builds a new test-class instance for every test but shares the fixture, so the
        // Country count guards the seed and lets it run only once per fixture.
        if (host.Scalar<int>("SELECT COUNT(*) FROM Country") > 0) return;
        // Country 1 gets cities 10 and 11 and country 2 gets city 20; the helper defaults and the
        // city-name asserts rely on these codes.
        host.Sql("INSERT INTO Country (CountryCode, Name, Arabic_Name) VALUES (1, 'Saudi Arabia', 'السعودية'), (2, 'Egypt', 'مصر')");
        host.Sql("INSERT INTO City (CityCode, CountryCode, Name, Arabic_Name) VALUES (10, 1, 'Riyadh', 'الرياض'), (11, 1, 'Jeddah', 'جدة'), (20, 2, 'Cairo', 'القاهرة')");
        // The Grant helper gives group 5 eight codes and group 6 three of them.
        host.Grant(5, 9070, 9071, 9072, 9073, 9077, 9078, 9080, 9081);
        host.Grant(6, 9070, 9080, 9081);
        // User 2 gets user type 10, one of the types that DocType attaches when approval is
        // needed, so user 2 is the one who can decide change requests.
        host.Sql("UPDATE SecurityUser SET UserTypeCode = 10 WHERE SecurityUserCode = 2");
    }

    /// <summary>
    /// Reads a generated key by serial number. The table and column names are pasted into the SQL
    /// text while the serial is passed as a parameter, and the lookup expects each serial to be
    /// unique.
    /// </summary>
    int Code(string table, string key, string serial) => _host.Scalar<int>($"SELECT {key} FROM {table} WHERE SerialNo = @serial", new { serial });

    /// <summary>
    /// The default country 1 and city 10 are the seeded Riyadh pair that the document tests later
    /// expect.
    /// </summary>
    async Task<int> Category(string serial, int country = 1, int city = 10)
    {
        await Ok(_admin.PostAsJsonAsync("/api/Category", new { SerialNo = serial, Name = "Cat " + serial, Arabic_Name = "تصنيف " + serial, IsActive = true, CountryCode = country, CityCode = city }));
        return Code("Categories", "CategoryCode", serial);
    }

    async Task<int> Project(string serial, int category)
    {
        await Ok(_admin.PostAsJsonAsync("/api/Project", new { SerialNo = serial, Name = "Prj " + serial, Arabic_Name = "مشروع " + serial, IsActive = true, CategoryCode = category }));
        return Code("Projects", "ProjectCode", serial);
    }

    async Task<int> DocType(string serial, bool needApprove = false)
    {
        // User types 10 and 11 are attached only when the type needs approval; otherwise UserTypes
        // is sent as null.
        await Ok(_admin.PostAsJsonAsync("/api/ArcCorpDocumentType", new { SerialNo = serial, Name = "Type " + serial, Arabic_Name = "نوع " + serial, IsActive = true, AllowMultipleFileUploads = true, NeedApprove = needApprove, UserTypes = needApprove ? new[] { 10, 11 } : null }));
        return Code("DocumentTypes", "DocumentTypeCode", serial);
    }

    /// <summary>
    /// With no user codes the group covers all of its users; the privilege-group test shows allUser
    /// true in that case and false when users are listed.
    /// </summary>
    Task GroupOnProject(int project, int securityGroup, params int[] users) =>
        Ok(_admin.PostAsJsonAsync("/api/Project/SaveProjectPrivilegeGroup", new { EntityCode = project, SecurityGroupCode = securityGroup, PrivilegeGroupUserDetails = users }));

    /// <summary>A project (city 10) that group 5 may see, a document type, and a document with the uploaded files, added by user 2.</summary>
    async Task<(int project, int type, int document)> Document(string serial, bool needApprove = false, params string[] files)
    {
        // The category, project and type serials take the prefixes "C", "P" and "T", so one
        // document serial gives distinct serials in each table.
        var category = await Category("C" + serial);
        var project = await Project("P" + serial, category);
        var type = await DocType("T" + serial, needApprove);
        // Group 5 is put on the project first, so user 2 can add a document to it.
        await GroupOnProject(project, 5);
        // Uploads are placed in user 2's temp folder, named by the user code padded to seven
        // digits; adding the document moves them out.
        foreach (var f in files) _host.PutUpload("TempArchive/0000002", f);
        await Ok(_host.Client(2).PostAsJsonAsync("/api/ProjectDocument", new
        {
            SerialNo = serial, Description = "Doc " + serial, CountryCode = 1, CityCode = 10, CategoryCode = category, ProjectCode = project, DocumentTypeCode = type,
            ProjectDocumentFiles = files.Select(f => new { FileName = f }).ToArray()
        }));
        return (project, type, Code("ProjectDocuments", "ProjectDocumentCode", serial));
    }

    /// <summary>
    /// The folder is named by the document code padded to seven digits, so code 42 maps to
    /// "0000042".
    /// </summary>
    string DocumentFolder(int document) => Path.Combine(_host.BranchFolder, "Archive/ArcCorp/ProjectDocument", document.ToString("0000000"));

    /// <summary>
    /// Pulls one string property from each element of a JSON array, "name" unless another is given.
    /// </summary>
    static string[] Names(JsonElement items, string property = "name") => items.EnumerateArray().Select(e => e.GetProperty(property).GetString()).ToArray();

    [Fact]
    public async Task CategoryAddEditGetDelete()
    {
        var code = await Category("100");
        // The edit moves the category to city 11, and the GET below reads that back.
        await Ok(_admin.PutAsJsonAsync("/api/Category", new { CategoryCode = code, SerialNo = "100", Name = "Renamed", Arabic_Name = "معدل", IsActive = true, CountryCode = 1, CityCode = 11 }));
        var got = TestHost.Json(await Ok(_admin.GetAsync($"/api/Category/{code}")));
        Assert.Equal("Renamed", got.GetProperty("name").GetString());
        Assert.Equal(11, got.GetProperty("cityCode").GetInt32());
        await Ok(_admin.DeleteAsync($"/api/Category/{code}"));
        Assert.Equal(0, _host.Scalar<int>("SELECT COUNT(*) FROM Categories WHERE CategoryCode = @code", new { code }));
    }

    [Fact]
    public async Task CategorySearchListsAndNextSerial()
    {
        // Three categories: 200 in Riyadh, 201 in Jeddah, 202 in Cairo in country 2.
        await Category("200", 1, 10);
        await Category("201", 1, 11);
        await Category("202", 2, 20);
        // Filtering by country 1 and city 11 leaves only the Jeddah category.
        var byCity = TestHost.Json(await Ok(_admin.PostAsJsonAsync("/api/Category/GetAllCategorySearch", new { SerchCountryCode = 1, SerchCityCode = 11, PagingRequest = new { Page = 1, PageSize = 10 } })));
        Assert.Equal(new[] { "Cat 201" }, Names(byCity.GetProperty("items")));
        var byCountry = TestHost.Json(await Ok(_admin.PostAsJsonAsync("/api/Category/GetAllCategorySearch", new { SerchCountryCode = 2, PagingRequest = new { Page = 1, PageSize = 10 } })));
        // Filtering by country alone returns Cairo's category, with its city name filled in.
        Assert.Equal("Cairo", byCountry.GetProperty("items")[0].GetProperty("cityName").GetString());
        // The quick search also matches on the city name, since "Jeddah" appears in no category
        // name.
        var quick = TestHost.Json(await Ok(_admin.PostAsJsonAsync("/api/Category/GetAllCategorySearch", new { IsQuickSearch = true, SrchQuickSearch = "Jeddah", PagingRequest = new { Page = 1, PageSize = 10 } })));
        Assert.Equal(new[] { "Cat 201" }, Names(quick.GetProperty("items")));
        Assert.Contains("Cat 202", Names(TestHost.Json(await Ok(_admin.GetAsync("/api/Category/GetCategoryList")))));
        var withNames = TestHost.Json(await Ok(_admin.GetAsync("/api/Category/GetCategoryWithContryAndCityList")));
        Assert.Contains(withNames.EnumerateArray(), e => e.GetProperty("name").GetString() == "Cat 202" && e.GetProperty("countryName").GetString() == "Egypt");
        // After serials 200 to 202 the next serial is expected to be "203", sent back as plain
        // text.
        Assert.Equal("203", await Ok(_admin.GetAsync("/api/Category/GetNextSerialCategory")));
    }

    [Fact]
    public async Task ProjectTakesCountryAndCityFromCategory_EditSearchListSerialDelete()
    {
        // The project body carries only CategoryCode; its country and city are expected to be
        // copied from category 300's country 2 and city 20.
        var category = await Category("300", 2, 20);
        var code = await Project("300", category);
        Assert.Equal((2L, 20L), (_host.Scalar<long>("SELECT CountryCode FROM Projects WHERE ProjectCode = @code", new { code }), _host.Scalar<long>("SELECT CityCode FROM Projects WHERE ProjectCode = @code", new { code })));
        await Ok(_admin.PutAsJsonAsync("/api/Project", new { ProjectCode = code, SerialNo = "300", Name = "Renamed project", Arabic_Name = "معدل", IsActive = true, CategoryCode = category }));
        Assert.Equal("Renamed project", TestHost.Json(await Ok(_admin.GetAsync($"/api/Project/{code}"))).GetProperty("name").GetString());
        // The project search filters by city and returns the city's name.
        var search = TestHost.Json(await Ok(_admin.PostAsJsonAsync("/api/Project/GetAllProjectSearch", new { SerchCityCode = 20, PagingRequest = new { Page = 1, PageSize = 10 } })));
        Assert.Equal("Cairo", search.GetProperty("items")[0].GetProperty("cityName").GetString());
        Assert.Contains("Renamed project", Names(TestHost.Json(await Ok(_admin.GetAsync("/api/Project/GetProjectList")))));
        Assert.Equal("301", await Ok(_admin.GetAsync("/api/Project/GetProjectNextSerial")));
        await Ok(_admin.DeleteAsync($"/api/Project/{code}"));
        Assert.Equal(0, _host.Scalar<int>("SELECT COUNT(*) FROM Projects WHERE ProjectCode = @code", new { code }));
    }

    [Fact]
    public async Task ProjectPrivilegeGroupsForAllUsersOrChosenUsers_Remove()
    {
        var project = await Project("400", await Category("400"));
        // Group 5 is added with no users and group 6 with user 3 only.
        await GroupOnProject(project, 5);
        await GroupOnProject(project, 6, 3);
        var groups = TestHost.Json(await Ok(_admin.GetAsync($"/api/Project/GetProjectPrivilegeGroup?entityCode={project}"))).EnumerateArray().ToList();
        // Sorting by group code gives a fixed order: group 5 covers all users, group 6 does not.
        Assert.Equal(new[] { (5, true), (6, false) }, groups.Select(g => (g.GetProperty("securityGroupCode").GetInt32(), g.GetProperty("allUser").GetBoolean())).OrderBy(g => g.Item1));
        // The chosen user is stored in PrivilegeGroupUserDetails, joined to the project's group
        // row.
        Assert.Equal(3, _host.Scalar<int>("SELECT d.UserCode FROM PrivilegeGroupUserDetails d JOIN PrivilegeGroups g ON g.PrivilegeGroupCode = d.PrivilegeGroupCode WHERE g.EntityCode = @project AND g.PrivilegeRelatedCode = 1", new { project }));
        // User 2 sees the project through group 5 at this point.
        Assert.Contains("Prj 400", Names(TestHost.Json(await Ok(_host.Client(2).GetAsync("/api/ProjectDocument/GetProjectListByPrivileg")))));
        // narrowed to user 1, group 5 no longer gives the project to its user 2
        var allUsers = groups.First(g => g.GetProperty("securityGroupCode").GetInt32() == 5).GetProperty("privilegeGroupCode").GetInt32();
        // Passing the existing PrivilegeGroupCode edits that group instead of adding one, and
        // limits it to user 1.
        await Ok(_admin.PostAsJsonAsync("/api/Project/SaveProjectPrivilegeGroup", new { PrivilegeGroupCode = allUsers, EntityCode = project, SecurityGroupCode = 5, PrivilegeGroupUserDetails = new[] { 1 } }));
        Assert.DoesNotContain("Prj 400", Names(TestHost.Json(await Ok(_host.Client(2).GetAsync("/api/ProjectDocument/GetProjectListByPrivileg")))));
        // A second group for security group 5 on the same project is refused; the 400 body is the
        // plain message text.
        var twice = await _admin.PostAsJsonAsync("/api/Project/SaveProjectPrivilegeGroup", new { EntityCode = project, SecurityGroupCode = 5 });
        Assert.Equal((HttpStatusCode.BadRequest, ArchiveCommonRes.MsgCantAddSecurityGroupCodeMoreThanOne), (twice.StatusCode, await twice.Content.ReadAsStringAsync()));
        var removed = groups.First(g => g.GetProperty("securityGroupCode").GetInt32() == 6).GetProperty("privilegeGroupCode").GetInt32();
        var audited = _host.Client(1);
        audited.DefaultRequestHeaders.Add("IsAuditingDataEnabled", "true");
        // This client sends the auditing header, so the removal should leave a delete row in
        // BranchLog.
        await Ok(audited.DeleteAsync($"/api/Project/RemoveProjectPrivilegeGroup?id={removed}"));
        Assert.True(_host.Scalar<int>("SELECT COUNT(*) FROM AuditData WHERE TableName LIKE '%PrivilegeGroup%' AND ActionType LIKE 'Delete%'", db: "BranchLog") > 0);
        // Only the group 5 entry is left after group 6 is removed.
        Assert.Single(TestHost.Json(await Ok(_admin.GetAsync($"/api/Project/GetProjectPrivilegeGroup?entityCode={project}"))).EnumerateArray());
    }

    [Fact]
    public async Task DocumentTypeWithUserTypes_EditSearchListSerialPrivilegeGroupDelete()
    {
        // With needApprove set, the type is saved with user types 10 and 11, checked in sorted
        // order below.
        var code = await DocType("500", needApprove: true);
        var got = TestHost.Json(await Ok(_admin.GetAsync($"/api/ArcCorpDocumentType/{code}")));
        Assert.Equal(new[] { 10, 11 }, got.GetProperty("userTypes").EnumerateArray().Select(e => e.GetInt32()).OrderBy(x => x));
        // The edit replaces the user types with {12} rather than adding to them.
        await Ok(_admin.PutAsJsonAsync("/api/ArcCorpDocumentType", new { DocumentTypeCode = code, SerialNo = "500", Name = "Contract", Arabic_Name = "عقد", IsActive = true, NeedApprove = true, UserTypes = new[] { 12 } }));
        got = TestHost.Json(await Ok(_admin.GetAsync($"/api/ArcCorpDocumentType/{code}")));
        Assert.Equal("Contract", got.GetProperty("name").GetString());
        Assert.Equal(new[] { 12 }, got.GetProperty("userTypes").EnumerateArray().Select(e => e.GetInt32()));
        var search = TestHost.Json(await Ok(_admin.PostAsJsonAsync("/api/ArcCorpDocumentType/GetAllArcCorpDocumentTypeSearch", new { IsQuickSearch = true, SrchQuickSearch = "Contr", PagingRequest = new { Page = 1, PageSize = 10 } })));
        Assert.Equal(new[] { "Contract" }, Names(search.GetProperty("items")));
        Assert.Contains("Contract", Names(TestHost.Json(await Ok(_admin.GetAsync("/api/ArcCorpDocumentType/GetArcCorpDocumentTypeList")))));
        Assert.Equal("501", await Ok(_admin.GetAsync("/api/ArcCorpDocumentType/GetArcCorpDocumentTypeNextSerial")));
        // Listing user 3 makes a group limited to chosen users, so allUser comes back false.
        await Ok(_admin.PostAsJsonAsync("/api/ArcCorpDocumentType/SaveDocumentTypePrivilegeGroup", new { EntityCode = code, SecurityGroupCode = 6, PrivilegeGroupUserDetails = new[] { 3 } }));
        var group = TestHost.Json(await Ok(_admin.GetAsync($"/api/ArcCorpDocumentType/GetDocumentTypePrivilegeGroup?entityCode={code}")))[0];
        Assert.False(group.GetProperty("allUser").GetBoolean());
        await Ok(_admin.DeleteAsync($"/api/ArcCorpDocumentType/RemoveDocumentTypePrivilegeGroup?id={group.GetProperty("privilegeGroupCode").GetInt32()}"));
        // After removal the type has no privilege groups left.
        Assert.Empty(TestHost.Json(await Ok(_admin.GetAsync($"/api/ArcCorpDocumentType/GetDocumentTypePrivilegeGroup?entityCode={code}"))).EnumerateArray());
        await Ok(_admin.DeleteAsync($"/api/ArcCorpDocumentType/{code}"));
        Assert.Equal(0, _host.Scalar<int>("SELECT COUNT(*) FROM DocumentTypes WHERE DocumentTypeCode = @code", new { code }));
    }

    [Fact]
    public async Task ProjectDocumentAddMovesUploadsEditGetDetailDeleteRemovesFiles()
    {
        // Two uploads are attached; both end up in the document's folder and the temp folder is
        // left empty.
        var (project, type, code) = await Document("600", false, "plan.pdf", "site.jpg");
        var stored = Directory.GetFiles(DocumentFolder(code));
        Assert.Equal(2, stored.Length);
        Assert.Empty(Directory.GetFiles(Path.Combine(_host.BranchFolder, "TempArchive/0000002")));
        var user = _host.Client(2);
        var got = TestHost.Json(await Ok(user.GetAsync($"/api/ProjectDocument/{code}")));
        Assert.Equal(new[] { "plan.pdf", "site.jpg" }, Names(got.GetProperty("projectDocumentFiles"), "fileName").OrderBy(x => x));
        // A third file is placed in the temp folder for the edit to take in.
        _host.PutUpload("TempArchive/0000002", "extra.txt");
        // The edit sends back plan.pdf as the element the GET returned, drops site.jpg and adds
        // extra.txt; Cast<object> lets the JSON element and the anonymous object share one
        // sequence.
        await Ok(user.PutAsJsonAsync("/api/ProjectDocument", new
        {
            ProjectDocumentCode = code, SerialNo = "600", Description = "Edited", CountryCode = 1, CityCode = 10, CategoryCode = got.GetProperty("categoryCode").GetInt32(),
            ProjectCode = project, DocumentTypeCode = type, ProjectDocumentFiles = got.GetProperty("projectDocumentFiles").EnumerateArray().Where(f => f.GetProperty("fileName").GetString() == "plan.pdf")
                .Cast<object>().Append(new { FileName = "extra.txt" })
        }));
        var detail = TestHost.Json(await Ok(user.GetAsync($"/api/ProjectDocument/GetDetail?id={code}")));
        // The detail view resolves city 10 to "Riyadh" and lists the two files the edit kept.
        Assert.Equal(("Edited", "Riyadh", 2), (detail.GetProperty("description").GetString(), detail.GetProperty("cityName").GetString(), detail.GetProperty("projectDocumentFiles").GetArrayLength()));
        // Still two files on disk, so site.jpg was removed and extra.txt moved in.
        Assert.Equal(2, Directory.GetFiles(DocumentFolder(code)).Length);
        Assert.Equal("601", await Ok(user.GetAsync("/api/ProjectDocument/GetProjectDocumentNextSerial")));
        await Ok(user.DeleteAsync($"/api/ProjectDocument/{code}"));
        // Deleting the document removes its folder as well as its row.
        Assert.False(Directory.Exists(DocumentFolder(code)));
        Assert.Equal(0, _host.Scalar<int>("SELECT COUNT(*) FROM ProjectDocuments WHERE ProjectDocumentCode = @code", new { code }));
    }

    [Fact]
    public async Task ProjectDocumentSearchShowsOnlyWhatThePrivilegeGroupsAllow()
    {
        await Document("700");
        var member = TestHost.Json(await Ok(_host.Client(2).PostAsJsonAsync("/api/ProjectDocument/GetAllProjectDocumentSearch", new { IsQuickSearch = true, SrchQuickSearch = "Doc 700", PagingRequest = new { Page = 1, PageSize = 10 } })));
        Assert.Equal(new[] { "Doc 700" }, Names(member.GetProperty("items"), "description"));
        // The quick search finds the document for user 2 through group 5, while user 3 gets no
        // rows.
        var outsider = TestHost.Json(await Ok(_host.Client(3).PostAsJsonAsync("/api/ProjectDocument/GetAllProjectDocumentSearch", new { IsQuickSearch = true, SrchQuickSearch = "Doc 700", PagingRequest = new { Page = 1, PageSize = 10 } })));
        Assert.Equal(0, outsider.GetProperty("count").GetInt32());
    }

    [Fact]
    public async Task ProjectDocumentLookupsFollowPrivilegeAndCascade()
    {
        var (project, type, _) = await Document("800");
        // Group 5 is put on the document type for all users, so the type also appears in user 2's
        // type lists.
        await Ok(_admin.PostAsJsonAsync("/api/ArcCorpDocumentType/SaveDocumentTypePrivilegeGroup", new { EntityCode = type, SecurityGroupCode = 5 }));
        var user = _host.Client(2);
        Assert.Contains("Prj P800", Names(TestHost.Json(await Ok(user.GetAsync("/api/ProjectDocument/GetProjectListByPrivileg")))));
        Assert.Contains("Type T800", Names(TestHost.Json(await Ok(user.GetAsync("/api/ProjectDocument/GetDocomentTypeListByPrivileg")))));
        var custom = TestHost.Json(await Ok(user.GetAsync("/api/ProjectDocument/GetProjectDocumentCustomData")));
        Assert.Contains("Prj P800", Names(custom.GetProperty("projectList")));
        Assert.Contains("Type T800", Names(custom.GetProperty("documentTypeList")));
        // User 3 reaches no project, so the project list in its custom data is empty.
        Assert.Empty(TestHost.Json(await Ok(_host.Client(3).GetAsync("/api/ProjectDocument/GetProjectDocumentCustomData"))).GetProperty("projectList").EnumerateArray());
        // The city list for a country is expected to hold only Riyadh for user 2, and nothing for
        // country 2.
        Assert.Equal(new[] { "Riyadh" }, Names(TestHost.Json(await Ok(user.GetAsync("/api/ProjectDocument/GetCityListByCountryAndPrivileg?countryCode=1")))));
        Assert.Empty(TestHost.Json(await Ok(user.GetAsync("/api/ProjectDocument/GetCityListByCountryAndPrivileg?countryCode=2"))).EnumerateArray());
        Assert.Contains("Cat C800", Names(TestHost.Json(await Ok(user.GetAsync("/api/ProjectDocument/GetCategoryListByCity?cityCode=10")))));
        var category = Code("Categories", "CategoryCode", "C800");
        // The category lookup returns the project that Document created under it.
        Assert.Equal(new[] { "Prj P800" }, Names(TestHost.Json(await Ok(user.GetAsync($"/api/ProjectDocument/GetProjectListByCategory?categoryCode={category}")))));
    }

    [Fact]
    public async Task ChangeRequestFlow_AskApproveUploadApproveUpload()
    {
        // The type needs approval, and the document starts with old.pdf on disk.
        var (_, _, document) = await Document("900", true, "old.pdf");
        var requester = _host.Client(3);
        // no request by the document's author, nor on a type that needs no approval
        await AssertBadRequest(_host.Client(2).PostAsync($"/api/ProjectDocument/AddRequestProjectDocument?projectDocumentCode={document}", null), ArchiveCommonRes.SaveFailed);
        var (_, _, memo) = await Document("901");
        // Document 901's type needs no approval, so a request on it is refused too.
        await AssertBadRequest(requester.PostAsync($"/api/ProjectDocument/AddRequestProjectDocument?projectDocumentCode={memo}", null), ArchiveCommonRes.SaveFailed);
        // Neither refused request blocked its document.
        Assert.Equal(0, _host.Scalar<int>("SELECT COUNT(*) FROM ProjectDocuments WHERE ProjectDocumentCode IN (@document, @memo) AND IsBlocked = 1", new { document, memo }));
        // A request from user 3 blocks the document.
        await Ok(requester.PostAsync($"/api/ProjectDocument/AddRequestProjectDocument?projectDocumentCode={document}", null));
        Assert.Equal(1, _host.Scalar<int>("SELECT IsBlocked FROM ProjectDocuments WHERE ProjectDocumentCode = @document", new { document }));
        // A second request while the document is blocked is refused.
        var again = await requester.PostAsync($"/api/ProjectDocument/AddRequestProjectDocument?projectDocumentCode={document}", null);
        Assert.Equal(HttpStatusCode.BadRequest, again.StatusCode);
        var request = TestHost.Json(await Ok(requester.PostAsJsonAsync("/api/RequestDocument/GetAllRequestDocumentSearch", Page))).GetProperty("items")[0];
        // A new request has status 0 and files cannot be uploaded to it yet.
        Assert.Equal((0, false), (request.GetProperty("requestStatus").GetInt32(), request.GetProperty("canUploadFiles").GetBoolean()));
        var code = request.GetProperty("requestDocumentCode").GetInt32();

        var approver = _host.Client(2);
        var pending = TestHost.Json(await Ok(approver.PostAsJsonAsync("/api/ApproveDocument/GetAllApproveDocumentSearch", Page))).GetProperty("items")[0];
        // User 2 sees the pending request from the user named "Guest" and may approve it through
        // user type 10.
        Assert.Equal((code, "Guest", true), (pending.GetProperty("requestDocumentCode").GetInt32(), pending.GetProperty("userName").GetString(), pending.GetProperty("canApprove").GetBoolean()));
        // The first approval, status 1, allows the upload and leaves the document blocked.
        await Ok(approver.PostAsJsonAsync("/api/ApproveDocument/SaveApproveRequest", new { RequestDocumentCode = code, ApproveStatus = 1 }));
        Assert.Equal(1, _host.Scalar<int>("SELECT IsBlocked FROM ProjectDocuments WHERE ProjectDocumentCode = @document", new { document }));

        // The requester's upload goes into its own temp folder, padded from user code 3.
        _host.PutUpload("TempArchive/0000003", "new.pdf");
        await Ok(requester.PostAsJsonAsync("/api/RequestDocument/SaveRequestDocumentFiles", new { RequestDocumentCode = code, RequestDocumentFiles = new[] { new { FileName = "new.pdf" } } }));
        // The document folder now holds both old.pdf and the moved new.pdf.
        Assert.Equal(2, Directory.GetFiles(DocumentFolder(document)).Length);
        // The custom data keeps the document's current files apart from the files the request
        // brings.
        var custom = TestHost.Json(await Ok(requester.GetAsync($"/api/RequestDocument/GetRequestDocumentCustomData?requestDocumentCode={code}")));
        Assert.Equal(new[] { "old.pdf" }, Names(custom.GetProperty("documentFiles"), "fileDescription"));
        Assert.Equal(new[] { "new.pdf" }, Names(custom.GetProperty("requestFiles"), "fileDescription"));
        var toDecide = TestHost.Json(await Ok(approver.GetAsync($"/api/ApproveDocument/GetApproveDocumentCustomData?requestDocumentCode={code}")));
        // The approver's view shows the requester, that user 2 may decide, and an uploadeStatus of
        // 0.
        Assert.Equal(("Guest", true, 0), (toDecide.GetProperty("userName").GetString(), toDecide.GetProperty("canApprove").GetBoolean(), toDecide.GetProperty("uploadeStatus").GetInt32()));

        // The second approval unblocks the document.
        await Ok(approver.PostAsJsonAsync("/api/ApproveDocument/SaveApproveRequest", new { RequestDocumentCode = code, ApproveStatus = 1 }));
        Assert.Equal(0, _host.Scalar<int>("SELECT IsBlocked FROM ProjectDocuments WHERE ProjectDocumentCode = @document", new { document }));
        var files = TestHost.Json(await Ok(approver.GetAsync($"/api/ProjectDocument/{document}"))).GetProperty("projectDocumentFiles");
        // After it, the document's record lists only the request's file.
        Assert.Equal(new[] { "new.pdf" }, Names(files, "fileName"));
    }

    [Fact]
    public async Task RefusedRequestUnblocksAndTakesNoFiles()
    {
        var (_, type, document) = await Document("950", true);
        var user = _host.Client(2);
        // User 3 asks for a change, which blocks the document and writes a RequestDocuments row.
        await Ok(_host.Client(3).PostAsync($"/api/ProjectDocument/AddRequestProjectDocument?projectDocumentCode={document}", null));
        var code = _host.Scalar<int>("SELECT RequestDocumentCode FROM RequestDocuments WHERE ProjectDocumentCode = @document", new { document });
        // the type's user types name who decides: without user 2's type 10, user 2 may not
        _host.Sql("DELETE FROM DocumentTypeUserTypes WHERE DocumentTypeCode = @type AND UserTypeCode = 10", new { type });
        var row = TestHost.Json(await Ok(user.PostAsJsonAsync("/api/ApproveDocument/GetAllApproveDocumentSearch", Page))).GetProperty("items").EnumerateArray()
            .First(r => r.GetProperty("requestDocumentCode").GetInt32() == code);
        Assert.False(row.GetProperty("canApprove").GetBoolean());
        // Without user type 10 on the type, user 2's refusal (status 2) fails with SaveFailed.
        await AssertBadRequest(user.PostAsJsonAsync("/api/ApproveDocument/SaveApproveRequest", new { RequestDocumentCode = code, ApproveStatus = 2 }), ArchiveCommonRes.SaveFailed);
        _host.Sql("INSERT INTO DocumentTypeUserTypes (DocumentTypeCode, UserTypeCode) VALUES (@type, 10)", new { type });
        // With type 10 back on the type, the refusal is accepted.
        await Ok(user.PostAsJsonAsync("/api/ApproveDocument/SaveApproveRequest", new { RequestDocumentCode = code, ApproveStatus = 2 }));
        // A refusal unblocks the document and sets RequestStatus to 2.
        Assert.Equal((0, 2), (_host.Scalar<int>("SELECT IsBlocked FROM ProjectDocuments WHERE ProjectDocumentCode = @document", new { document }), _host.Scalar<int>("SELECT RequestStatus FROM RequestDocuments WHERE RequestDocumentCode = @code", new { code })));
        _host.PutUpload("TempArchive/0000003", "late.pdf");
        var upload = await _host.Client(3).PostAsJsonAsync("/api/RequestDocument/SaveRequestDocumentFiles", new { RequestDocumentCode = code, RequestDocumentFiles = new[] { new { FileName = "late.pdf" } } });
        // Once refused, the request takes no uploads.
        Assert.Equal((HttpStatusCode.BadRequest, ArchiveCommonRes.SaveFailed), (upload.StatusCode, await upload.Content.ReadAsStringAsync()));
    }

    [Fact]
    public async Task ValidatorsAndMissingRecordsAnswer400()
    {
        // An empty Name fails the category validator, and the NameRequired text appears in the
        // error body.
        var noName = await _admin.PostAsJsonAsync("/api/Category", new { SerialNo = "1", Name = "", Arabic_Name = "x", CountryCode = 1, CityCode = 10 });
        Assert.Equal(HttpStatusCode.BadRequest, noName.StatusCode);
        Assert.Contains(ArchiveCommonRes.NameRequired, await noName.Content.ReadAsStringAsync());
        // ApproveStatus 0 is rejected by the validator with MsgApproveStatus, whatever request
        // code is sent.
        var pendingIsNoDecision = await _host.Client(2).PostAsJsonAsync("/api/ApproveDocument/SaveApproveRequest", new { RequestDocumentCode = 1, ApproveStatus = 0 });
        Assert.Equal(HttpStatusCode.BadRequest, pendingIsNoDecision.StatusCode);
        Assert.Contains(ArchiveCommonRes.MsgApproveStatus, await pendingIsNoDecision.Content.ReadAsStringAsync());
        // A missing category answers 400 with NotExistdata, not 404.
        var missing = await _admin.GetAsync("/api/Category/99999");
        Assert.Equal((HttpStatusCode.BadRequest, ArchiveCommonRes.NotExistdata), (missing.StatusCode, await missing.Content.ReadAsStringAsync()));
    }
}
