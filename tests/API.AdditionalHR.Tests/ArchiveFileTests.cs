/*
 * Integration tests for the employee-document and user-file endpoints. They call the API through
 * the shared TestHost, then check the response, the database rows and the files on disk. The
 * constructor seeds employees 10 and 11, document type 1, user-to-employee links and folders 1 and
 * 2. It runs for every test, so a count check skips the inserts once employee 10 exists. Upload
 * puts a file in user 1's temp folder and posts it for employee 10, returning the stored name and
 * DocumentCode. Because all tests share one database, they find rows by stored name or by a unique
 * description, not by fixed counts.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Nodes;
using Models.Archive.Resource;
using Xunit;

namespace API.AdditionalHR.Tests;

/// <summary>Employee documents (ArcEmpDocument) and user files (ArcFile): uploads from the temp folders, reads with bytes, edits, deletes on disk.</summary>
public class ArchiveFileTests : IClassFixture<TestHost>
{
    /// <summary>
    /// The seeded employee 10 as a seven-digit, zero-padded folder name, matching the EmployeeCode
    /// 10 sent in request bodies.
    /// </summary>
    const string Emp = "0000010";
    readonly TestHost _host;

    public ArchiveFileTests(TestHost host)
    {
        _host = host;
        _host.Client();
        // Every test constructs the class again, and the seed rows use fixed keys, so seeding
        // stops here once employee 10 exists.
        if (_host.Scalar<int>("SELECT COUNT(*) FROM Employees WHERE EmployeeCode = 10") > 0) return;
        _host.Sql("INSERT INTO Employees (EmployeeCode, Name, Arabic_Name) VALUES (10, 'John Smith', 'جون'), (11, 'Hidden One', 'مخفي')");
        _host.Sql("INSERT INTO ArcEmp_DocumentTypes (DocumentTypeCode, Name, Arabic_Name, IsAvailableToEmployee) VALUES (1, 'Contract', 'عقد', 1)");
        // User 1 is linked only to employee 10 and user 2 only to employee 11; the access test
        // depends on user 2 having no link to employee 10.
        _host.Sql("INSERT INTO SecurityUserEmployee (SecurityUserCode, EmployeeCode, LocationCode, FullOption) VALUES (1, 10, 1, 1), (2, 11, 1, 1)");
        // Folder 1 belongs to user 1. Folder 2 belongs to user 3, which the delete and quota tests
        // use to reach another user's storage.
        _host.Sql("INSERT INTO Arc_Folder (FolderCode, FolderName, UserCode, CreatedBy) VALUES (1, 'Files', 1, 1), (2, 'Small', 3, 3)");
    }

    /// <summary>
    /// For example, EmpFile("a.txt") gives BranchFolder/ArchiveEmployee/0000010/a.txt.
    /// </summary>
    string EmpFile(string name) => Path.Combine(_host.BranchFolder, "ArchiveEmployee", Emp, name);
    /// <summary>
    /// Fixed to user 1 and folder 1, the folder the user-file tests save into.
    /// </summary>
    string UserFile(string name) => Path.Combine(_host.BranchFolder, "Archive", "0000001", "1", name);

    /// <summary>
    /// Posts a single attachment for employee 10 with document type 1 and fails the test unless the
    /// answer is 200.
    /// </summary>
    async Task<(int Code, string FileName)> Upload(string name, string text = "content")
    {
        _host.PutUpload("TempArchive/0000001", name, text);
        var r = await _host.Client().PostAsJsonAsync("/api/ArcEmpDocument",
            new { EmployeeCode = 10, DocumentTypeCode = 1, Attachments = new[] { new { FileName = name } } });
        Assert.Equal(HttpStatusCode.OK, r.StatusCode);
        // The server reports the name it stored the file under. Callers use that name for disk
        // paths and lookups, not the uploaded name.
        var stored = TestHost.Json(r).GetProperty("attachments")[0].GetProperty("fileName").GetString();
        // The DocumentCode is read by the stored name, so rows left by other tests can't be picked
        // up instead.
        return (_host.Scalar<int>("SELECT DocumentCode FROM ArcEmp_Documents WHERE FileName = @stored", new { stored }), stored);
    }

    [Fact]
    public async Task PostUploadsEachAttachmentAsADocumentUnderTheEmployeeFolder()
    {
        // The returned temp path is kept to show later that the upload was moved out of the temp
        // folder, not copied.
        var cv = _host.PutUpload("TempArchive/0000001", "cv.pdf");
        _host.PutUpload("TempArchive/0000001", "photo.png");
        var r = await _host.Client().PostAsJsonAsync("/api/ArcEmpDocument", new { EmployeeCode = 10, DocumentTypeCode = 1, FileDescription = "Hired",
            Attachments = new[] { new { FileName = "cv.pdf" }, new { FileName = "photo.png" } } });
        Assert.Equal(HttpStatusCode.OK, r.StatusCode);
        var stored = TestHost.Json(r).GetProperty("attachments")[0].GetProperty("fileName").GetString();
        // The description is the file name without its extension, then " _ ", then
        // FileDescription: cv.pdf with "Hired" gives "cv _ Hired". The extension is stored
        // separately with its leading dot.
        Assert.Equal(".pdf", _host.Scalar<string>("SELECT FileExtension FROM ArcEmp_Documents WHERE FileName = @stored AND FileDescription = 'cv _ Hired'", new { stored }));
        // Each attachment becomes its own row, so photo.png gets its own "photo _ Hired" row.
        Assert.Equal(1, _host.Scalar<int>("SELECT COUNT(*) FROM ArcEmp_Documents WHERE FileDescription = 'photo _ Hired'"));
        Assert.True(File.Exists(EmpFile(stored)));
        // Once the document is saved, the temp copy is gone.
        Assert.False(File.Exists(cv));
    }

    [Fact]
    public async Task PostListMovesTheFilesOfTheBulkUploadFolder()
    {
        // PostList reads from the bulk folder TempArchive/ArcUploadEmpFils/0000001, not from the
        // plain temp folder.
        _host.PutUpload("TempArchive/ArcUploadEmpFils/0000001", "passport.jpg");
        var r = await _host.Client().PostAsJsonAsync("/api/ArcEmpDocument/PostList",
            new[] { new { EmployeeCode = 10, DocumentTypeCode = 1, FileName = "passport.jpg", FileDescription = "Bulk" } });
        Assert.Equal(HttpStatusCode.OK, r.StatusCode);
        // The same name-plus-description rule applies here: passport.jpg with "Bulk" is found as
        // "passport _ Bulk" with extension ".jpg".
        var stored = _host.Scalar<string>("SELECT FileName FROM ArcEmp_Documents WHERE FileDescription = 'passport _ Bulk' AND FileExtension = '.jpg'");
        Assert.True(File.Exists(EmpFile(stored)));
    }

    [Fact]
    public async Task GetByIdAndProfileReturnTheFileBytes()
    {
        var (code, _) = await Upload("bytes.txt", "the bytes");
        var r = await _host.Client().GetAsync($"/api/ArcEmpDocument/GetById?id={code}");
        Assert.Equal(HttpStatusCode.OK, r.StatusCode);
        // The file content comes back as a base64 string in the JSON and is decoded here to
        // compare with the uploaded text.
        Assert.Equal("the bytes", System.Text.Encoding.UTF8.GetString(TestHost.Json(r).GetProperty("content").GetBytesFromBase64()));
        const string profile = "/api/ArcEmpDocument/GetForEmployeeProfile?employeeCode=10&documentTypeCode=1&showDocumentNotAvailable=false";
        // A client made with null gets 401 from the profile endpoint.
        Assert.Equal(HttpStatusCode.Unauthorized, (await _host.Client(null).GetAsync(profile)).StatusCode);
        var p = await _host.Client().GetAsync(profile);
        Assert.Equal(HttpStatusCode.OK, p.StatusCode);
        // The profile list must hold this document, with a non-null content field.
        Assert.Contains(TestHost.Json(p).EnumerateArray(), d => d.GetProperty("documentCode").GetInt32() == code && d.GetProperty("content").GetString() != null);
    }

    [Fact]
    public async Task ListSearchAndCountPerTypeShowTheEmployeesDocuments()
    {
        var (code, _) = await Upload("listed.txt");
        // With the "ar" client, name fields come back in Arabic, as the employeeName check below
        // shows.
        var client = _host.Client(1, "ar");
        // documentTypeCode=0 still lists the type-1 document, so 0 does not narrow the list to a
        // type.
        var list = await client.GetAsync("/api/ArcEmpDocument?employeeCode=10&documentTypeCode=0&showDocumentNotAvailable=false");
        Assert.Equal(HttpStatusCode.OK, list.StatusCode);
        Assert.Contains(TestHost.Json(list).EnumerateArray(), d => d.GetProperty("documentCode").GetInt32() == code);
        var search = await client.PostAsJsonAsync("/api/ArcEmpDocument/GetArcEmpDocument",
            new { IsQuickSearch = true, SrchQuickSearch = "John", PagingRequest = new { Page = 1, PageSize = 50 } });
        var row = TestHost.Json(search).GetProperty("items").EnumerateArray().Single(d => d.GetProperty("documentCode").GetInt32() == code);
        Assert.Equal("جون", row.GetProperty("employeeName").GetString());
        var count = await client.GetAsync("/api/ArcEmpDocument/GetArcEmpDocumentType?employeeCode=10");
        var type = TestHost.Json(count)[0];
        Assert.Equal("عقد", type.GetProperty("documentTypeName").GetString());
        // The expected count comes from the database, not a constant, because other tests also add
        // documents for employee 10.
        Assert.Equal(_host.Scalar<int>("SELECT COUNT(*) FROM ArcEmp_Documents WHERE EmployeeCode = 10"), type.GetProperty("count").GetInt32());
    }

    [Fact]
    public async Task PutReplacesTheFileAndDescription()
    {
        var (code, old) = await Upload("old.txt");
        _host.PutUpload("TempArchive/0000001", "new.docx", "new text");
        // Document type 999 does not exist. The PUT answers 500, and the check below shows the old
        // file is left in place.
        var failed = await _host.Client().PutAsJsonAsync($"/api/ArcEmpDocument/{code}", new { EmployeeCode = 10, DocumentTypeCode = 999, FileName = "new.docx" });
        Assert.Equal(HttpStatusCode.InternalServerError, failed.StatusCode);
        Assert.True(File.Exists(EmpFile(old)));
        // The new file is put in the temp folder again, so the retry does not depend on what the
        // failed PUT left there.
        _host.PutUpload("TempArchive/0000001", "new.docx", "new text");
        var r = await _host.Client().PutAsJsonAsync($"/api/ArcEmpDocument/{code}",
            new { EmployeeCode = 10, DocumentTypeCode = 1, FileDescription = "Renewed", FileName = "new.docx" });
        Assert.Equal(HttpStatusCode.OK, r.StatusCode);
        // Unlike POST, the description is stored exactly as sent ("Renewed"), with no file-name
        // prefix.
        var stored = _host.Scalar<string>("SELECT FileName FROM ArcEmp_Documents WHERE DocumentCode = @code AND FileDescription = 'Renewed' AND FileExtension = '.docx'", new { code });
        Assert.Equal("new text", File.ReadAllText(EmpFile(stored)));
        // A successful replace removes the previous file from the employee folder.
        Assert.False(File.Exists(EmpFile(old)));
        // The edit keeps the creator recorded at upload, user 1.
        Assert.Equal(1, _host.Scalar<int>("SELECT Audit_CreatedBy FROM ArcEmp_Documents WHERE DocumentCode = @code", new { code }));
    }

    [Fact]
    public async Task DeleteRemovesTheRowAndTheFile()
    {
        var (code, stored) = await Upload("drop.txt");
        // The id goes in the query string, not the route.
        var r = await _host.Client().DeleteAsync($"/api/ArcEmpDocument?id={code}");
        Assert.Equal(HttpStatusCode.OK, r.StatusCode);
        Assert.Equal(0, _host.Scalar<int>("SELECT COUNT(*) FROM ArcEmp_Documents WHERE DocumentCode = @code", new { code }));
        Assert.False(File.Exists(EmpFile(stored)));
    }

    [Fact]
    public async Task EmployeeDocumentsAreLimitedToTheUsersEmployeesAndMissingOnesAnswer400()
    {
        var (code, _) = await Upload("private.txt");
        // User 2 is linked only to employee 11. Listing employee 10 therefore answers 400 with the
        // not-exist message, not an empty list.
        var other = await _host.Client(2).GetAsync("/api/ArcEmpDocument?employeeCode=10&documentTypeCode=0&showDocumentNotAvailable=false");
        Assert.Equal(HttpStatusCode.BadRequest, other.StatusCode);
        Assert.Equal(ArchiveCommonRes.ArcEmpDocumentNotExist, await other.Content.ReadAsStringAsync());
        var byId = await _host.Client(2).GetAsync($"/api/ArcEmpDocument/GetById?id={code}");
        // Reading another employee's document by id gives a body whose documentCode is null; the
        // status code is not checked.
        Assert.Equal(JsonValueKind.Null, TestHost.Json(byId).GetProperty("documentCode").ValueKind);
        // An unknown id fails the same way as a forbidden list, with 400 and
        // ArcEmpDocumentNotExist.
        var missing = await _host.Client().DeleteAsync("/api/ArcEmpDocument?id=99999");
        Assert.Equal(HttpStatusCode.BadRequest, missing.StatusCode);
        Assert.Equal(ArchiveCommonRes.ArcEmpDocumentNotExist, await missing.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task QuotaIsInBytesAndUsageIsAPercentage()
    {
        var client = _host.Client();
        var max = await client.GetAsync("/api/ArcFile/GetMaxStorageForUser");
        Assert.Equal(HttpStatusCode.OK, max.StatusCode);
        // The quota is returned in bytes: 100 × 1048576 = 104857600.
        Assert.Equal(100m * 1048576, TestHost.Json(max).GetDecimal());
        // Usage is summed directly over every file in folders owned by user 1. IFNULL gives 0 when
        // there are none.
        var used = _host.Scalar<decimal>("SELECT IFNULL(SUM(f.FileSize), 0) FROM Arc_File f JOIN Arc_Folder d ON d.FolderCode = f.FolderCode WHERE d.UserCode = 1");
        var usage = await client.GetAsync("/api/ArcFile/GetFileSizeForEachUser");
        // Usage is a percentage of the quota, rounded to two places. For example, 524288 bytes
        // used gives 524288 / 104857600 × 100 = 0.5.
        Assert.Equal(Math.Round(used / (100m * 1048576) * 100, 2), TestHost.Json(usage).GetDecimal());
        // With no quota set, user 2's usage reads as 0 and the call still succeeds.
        _host.Sql("UPDATE SecurityUser SET MaxStorageSize = NULL WHERE SecurityUserCode = 2");
        Assert.Equal(0, TestHost.Json(await TestHost.Ok(_host.Client(2).GetAsync("/api/ArcFile/GetFileSizeForEachUser"))).GetDecimal());
        // The quota is restored because later tests in the shared fixture read user 2's storage.
        _host.Sql("UPDATE SecurityUser SET MaxStorageSize = 100 WHERE SecurityUserCode = 2");
    }

    [Fact]
    public async Task SaveFileEditRenamesOnDiskOnlyWhenEveryFileSavesAndMayBringNewFiles()
    {
        var client = _host.Client();
        _host.PutUpload("TempArchive/0000001", "e1.txt");
        _host.PutUpload("TempArchive/0000001", "e2.txt");
        // Files without a FileCode are saved as new files in folder 1.
        await TestHost.Ok(client.PostAsJsonAsync("/api/ArcFile/SaveFile", new { SaveFiles = new[] { new { FileName = "e1.txt", FolderCode = 1 }, new { FileName = "e2.txt", FolderCode = 1 } } }));
        // Fetches a saved file's full DTO and changes only its name, so SaveFile treats it as an
        // edit of that file.
        async Task<JsonNode> Renamed(string name, string newName)
        {
            var code = _host.Scalar<int>("SELECT FileCode FROM Arc_File WHERE FileName = @name", new { name });
            var dto = JsonNode.Parse(await TestHost.Ok(client.GetAsync($"/api/ArcFile/GetById?id={code}")));
            dto["fileName"] = newName;
            return dto;
        }
        // Both edits rename to e1b.txt, so the request fails with FileNameAlreadyExist.
        await TestHost.AssertBadRequest(client.PostAsJsonAsync("/api/ArcFile/SaveFile",
            new { SaveFiles = new[] { await Renamed("e1.txt", "e1b.txt"), await Renamed("e2.txt", "e1b.txt") } }), ArchiveCommonRes.FileNameAlreadyExist);
        // After the rejection, e1.txt is still on disk and e1b.txt was never created, so no rename
        // happened.
        Assert.Equal((true, false), (File.Exists(UserFile("e1.txt")), File.Exists(UserFile("e1b.txt"))));
        _host.PutUpload("TempArchive/0000001", "e3.txt");
        // One request can mix an edit (the full DTO) with a new file (name and folder only).
        await TestHost.Ok(client.PostAsJsonAsync("/api/ArcFile/SaveFile",
            new { SaveFiles = new object[] { await Renamed("e1.txt", "e1b.txt"), new { FileName = "e3.txt", FolderCode = 1 } } }));
        // Now e1.txt has been renamed to e1b.txt on disk, and e3.txt has been added beside it.
        Assert.Equal((false, true, true), (File.Exists(UserFile("e1.txt")), File.Exists(UserFile("e1b.txt")), File.Exists(UserFile("e3.txt"))));
    }

    [Fact]
    public async Task SaveFileMovesTheUploadLinksNewTagsAndGetByIdReadsIt()
    {
        // The ten-character text makes the recorded FileSize 10, which the lookup below relies on.
        var temp = _host.PutUpload("TempArchive/0000001", "minutes.txt", "0123456789");
        var r = await _host.Client().PostAsJsonAsync("/api/ArcFile/SaveFile",
            new { SaveFiles = new[] { new { FileName = "minutes.txt", FolderCode = 1 } }, SaveTags = new[] { new { Name = "board" } } });
        Assert.Equal(HttpStatusCode.OK, r.StatusCode);
        var code = _host.Scalar<int>("SELECT FileCode FROM Arc_File WHERE FileName = 'minutes.txt' AND FileSize = 10");
        // The link goes through Arc_FileTages, joined to the tag by TageCode.
        Assert.Equal(1, _host.Scalar<int>("SELECT COUNT(*) FROM Arc_FileTages ft JOIN Arc_Tages t ON t.TageCode = ft.TageCode WHERE t.Name = 'board' AND ft.FileCode = @code", new { code }));
        Assert.True(File.Exists(UserFile("minutes.txt")));
        // As with employee documents, the temp upload is moved, not copied.
        Assert.False(File.Exists(temp));
        var get = await _host.Client().GetAsync($"/api/ArcFile/GetById?id={code}");
        Assert.Equal("minutes.txt", TestHost.Json(get).GetProperty("fileName").GetString());
    }

    [Fact]
    public async Task DeleteFileRemovesTheRowTagsAndTheFileOnDisk()
    {
        // User 1 saves into folder 2 of user 3: the file lies under the folder owner's code.
        _host.PutUpload("TempArchive/0000001", "old-notes.txt");
        var saved = await _host.Client().PostAsJsonAsync("/api/ArcFile/SaveFile",
            new { SaveFiles = new[] { new { FileName = "old-notes.txt", FolderCode = 2 } }, SaveTags = new[] { new { Name = "old" } } });
        Assert.Equal(HttpStatusCode.OK, saved.StatusCode);
        // The path uses the folder owner's code (0000003) and folder 2, not the code of user 1,
        // who saved the file.
        var stored = Path.Combine(_host.BranchFolder, "Archive", "0000003", "2", "old-notes.txt");
        Assert.True(File.Exists(stored));
        var code = _host.Scalar<int>("SELECT FileCode FROM Arc_File WHERE FileName = 'old-notes.txt'");
        var r = await _host.Client().DeleteAsync($"/api/ArcFile/{code}");
        Assert.Equal(HttpStatusCode.OK, r.StatusCode);
        Assert.Equal(0, _host.Scalar<int>("SELECT COUNT(*) FROM Arc_File WHERE FileCode = @code", new { code }));
        // Deleting a file also removes its tag links.
        Assert.Equal(0, _host.Scalar<int>("SELECT COUNT(*) FROM Arc_FileTages WHERE FileCode = @code", new { code }));
        // The file is deleted from the owner's folder on disk too.
        Assert.False(File.Exists(stored));
    }

    [Fact]
    public async Task SaveFileRejectsOversizeOverQuotaAndUsedTagNamesAndDeleteRejectsAMissingFile()
    {
        var client = _host.Client();
        // Posts a body that must fail with 400 and returns the message text to compare with the
        // resource string.
        async Task<string> Save(object body)
        {
            var r = await client.PostAsJsonAsync("/api/ArcFile/SaveFile", body);
            Assert.Equal(HttpStatusCode.BadRequest, r.StatusCode);
            return await r.Content.ReadAsStringAsync();
        }
        // 26214401 is one byte more than 25 × 1048576, and it is rejected as an invalid size.
        Assert.Equal(ArchiveCommonRes.MsgInvalidFileSize, await Save(new { SaveFiles = new[] { new { FileName = "big.bin", FolderCode = 1, FileSize = 26214401 } } }));
        // User 3 owns folder 2, so this quota applies to saves into that folder, whoever sends
        // them.
        _host.Sql("UPDATE SecurityUser SET MaxStorageSize = 1 WHERE SecurityUserCode = 3");
        // Each 614400-byte file alone fits in 1048576 bytes, but together they make 1228800, so
        // the request's files are counted together.
        Assert.Equal(ArchiveCommonRes.UserReachedMaxStorageSize, await Save(new { SaveFiles = new[] { new { FileName = "two-mb.bin", FolderCode = 2, FileSize = 614400 },
            new { FileName = "t.txt", FolderCode = 2, FileSize = 614400 } }, SaveTags = new[] { new { Name = "over-quota" } } }));
        // A rejected save creates none of its tags.
        Assert.Equal(0, _host.Scalar<int>("SELECT COUNT(*) FROM Arc_Tages WHERE Name = 'over-quota'"));
        _host.Sql("INSERT INTO Arc_Tages (Name, CreatedBy, CreationDate) VALUES ('Taken', 1, '2026-01-01')");
        // "taken" is refused because "Taken" exists, so this name check ignores case.
        Assert.Equal(ArchiveCommonRes.OneOfNameUsedBeforeValidation,
            await Save(new { SaveFiles = new[] { new { FileName = "t.txt", FolderCode = 1, FileSize = 1 } }, SaveTags = new[] { new { Name = "taken" } } }));
        // None of the rejected requests left a file row behind.
        Assert.Equal(0, _host.Scalar<int>("SELECT COUNT(*) FROM Arc_File WHERE FileName IN ('big.bin', 'two-mb.bin', 't.txt')"));
        var missing = await client.DeleteAsync("/api/ArcFile/99999");
        Assert.Equal(HttpStatusCode.BadRequest, missing.StatusCode);
        Assert.Equal(ArchiveCommonRes.NotExistdata, await missing.Content.ReadAsStringAsync());
    }
}
