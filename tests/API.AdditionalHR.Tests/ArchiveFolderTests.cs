/*
 * Integration tests for the user-folder endpoints. Each request goes through the shared TestHost,
 * and the tests check the response, the rows and the files on disk. NewFolder saves a folder as
 * user 1, with optional group and user privilege lists, then reads its FolderCode back by name.
 * Every folder name must therefore be unique across the fixture. AddFile skips the API: it inserts
 * an Arc_File row directly and writes the file under Archive/0000001/<folder code>, where the
 * delete and zip endpoints look for it.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using Models.Archive.Resource;
using Xunit;

namespace API.AdditionalHR.Tests;

/// <summary>User folders (ArcFolder): tree, get, save with privileges, delete, content search, path, move, privilege lookups, zip.</summary>
public class ArchiveFolderTests : IClassFixture<TestHost>
{
    readonly TestHost _host;
    public ArchiveFolderTests(TestHost host) => _host = host;

    string ArchiveFolder => Path.Combine(_host.BranchFolder, "Archive");

    /// <summary>
    /// A null parentId makes a root folder. Missing privilege lists are sent as empty arrays, not
    /// null.
    /// </summary>
    async Task<int> NewFolder(string name, int? parentId = null, object[] groups = null, object[] users = null)
    {
        var r = await _host.Client().PostAsJsonAsync("/api/ArcFolder/SaveFolder",
            new { FolderName = name, ParentID = parentId, UserCode = 1, privilegeGroupLst = groups ?? [], privilegeUserLst = users ?? [] });
        Assert.Equal(HttpStatusCode.OK, r.StatusCode);
        // The lookup by name returns the wrong folder if another test reuses the name.
        return _host.Scalar<int>("SELECT FolderCode FROM Arc_Folder WHERE FolderName = @name", new { name });
    }

    int AddFile(int folderCode, string name, string text = "abc")
    {
        // FileSerial is set to one more than the current maximum, or 1 in an empty table. FileSize
        // is the text length, which equals its byte count for the ASCII texts used here.
        _host.Sql(@"INSERT INTO Arc_File (FileName, FolderCode, FileSize, FileSerial, FileDate, CreationDate)
                    VALUES (@name, @folderCode, @size, (SELECT IFNULL(MAX(FileSerial), 0) + 1 FROM Arc_File), '2026-01-01', '2026-01-01')",
            new { name, folderCode, size = text.Length });
        // The owner segment is always 0000001, which matches folders made by NewFolder for user 1.
        var folder = Path.Combine(ArchiveFolder, "0000001", folderCode.ToString());
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, name), text);
        // The FileCode is found by file name, so file names must also be unique.
        return _host.Scalar<int>("SELECT FileCode FROM Arc_File WHERE FileName = @name", new { name });
    }

    [Fact]
    public async Task SaveFolderStoresTheRowWithGroupAndUserPrivileges()
    {
        // Group 5 is limited (AllUsers false), so it comes with a user entry; the last test shows
        // such a group is refused without one.
        var code = await NewFolder("Shared", groups: [new { UserGroupCode = 5, AllUsers = false, ViewFolder = true, EditFolder = false }],
            users: [new { UserGroupCode = 5, UserCode = 2, ViewFolder = true, EditFolder = false }]);
        // CreatedBy is taken from the calling user, 1.
        Assert.Equal(1, _host.Scalar<int>("SELECT CreatedBy FROM Arc_Folder WHERE FolderCode = @code", new { code }));
        Assert.Equal(1, _host.Scalar<int>("SELECT COUNT(*) FROM Arc_FolderPrivilege WHERE FolderCode = @code AND UserGroupCode = 5 AND ViewFolder = 1 AND AllUsers = 0", new { code }));
        // User rows hang off the folder's group privilege row through FolderPrivilegeCode.
        Assert.Equal(2, _host.Scalar<int>(@"SELECT d.UserCode FROM Arc_FolderPrivilegeDetail d JOIN Arc_FolderPrivilege p
                                            ON p.FolderPrivilegeCode = d.FolderPrivilegeCode WHERE p.FolderCode = @code", new { code }));
    }

    [Fact]
    public async Task TreeListsTheUsersRootFoldersInTheAskedOrder()
    {
        await NewFolder("Alpha");
        await NewFolder("Beta");
        var client = _host.Client();
        // Keeps only Alpha and Beta, because other tests add root folders for user 1 too.
        string[] Names(HttpResponseMessage r) => TestHost.Json(r).EnumerateArray().Select(f => f.GetProperty("folderName").GetString())
            .Where(n => n is "Alpha" or "Beta").ToArray();
        // Alpha is both created first and first alphabetically. These checks show that order 1
        // puts it first and order 2 last, but they don't show which of the two orders is used.
        var asc = await client.GetAsync("/api/ArcFolder/GetAllUserFolders?sortFoldersBy=1");
        Assert.Equal(HttpStatusCode.OK, asc.StatusCode);
        Assert.Equal(["Alpha", "Beta"], Names(asc));
        Assert.Equal(["Beta", "Alpha"], Names(await client.GetAsync("/api/ArcFolder/GetAllUserFolders?sortFoldersBy=2")));
    }

    [Fact]
    public async Task GetByIdAndFullPathAnswerForAFolder()
    {
        var root = await NewFolder("PathRoot");
        var sub = await NewFolder("PathSub", root);
        var client = _host.Client();
        var r = await client.GetAsync($"/api/ArcFolder/GetById?id={sub}");
        Assert.Equal(HttpStatusCode.OK, r.StatusCode);
        // The folder's response carries its parent as parentID.
        Assert.Equal(root, TestHost.Json(r).GetProperty("parentID").GetInt32());
        Assert.Equal("PathSub", TestHost.Json(r).GetProperty("folderName").GetString());
        var p = await client.GetAsync($"/api/ArcFolder/GetFolderNameFullPath?folderCode={sub}");
        // The full path is returned as plain text, with folder names from the root down joined by
        // "/".
        Assert.Equal("PathRoot/PathSub", await p.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task GetFolderFilesListsSubfoldersAndFilesOfAFolder()
    {
        var root = await NewFolder("SearchRoot");
        await NewFolder("SearchSub", root);
        AddFile(root, "report.txt");
        // Subfolders and files come back in one list; a subfolder's name is in fileName, with
        // isFolder set.
        var r = await _host.Client().PostAsJsonAsync("/api/ArcFolder/GetFolderFiles", new { UserCode = 1, FolderCode = root });
        Assert.Equal(HttpStatusCode.OK, r.StatusCode);
        var items = TestHost.Json(r).EnumerateArray().ToList();
        Assert.Contains(items, i => i.GetProperty("fileName").GetString() == "SearchSub" && i.GetProperty("isFolder").GetBoolean());
        Assert.Contains(items, i => i.GetProperty("fileName").GetString() == "report.txt" && !i.GetProperty("isFolder").GetBoolean());
        _host.Sql("INSERT INTO Arc_Tages (Name, CreatedBy, CreationDate) VALUES ('Unused', 1, '2026-01-01')");
        var tag = _host.Scalar<int>("SELECT TageCode FROM Arc_Tages WHERE Name = 'Unused'");
        // Filtering by a tag that no file has leaves no files; folders are not checked here.
        var tagged = await _host.Client().PostAsJsonAsync("/api/ArcFolder/GetFolderFiles", new { UserCode = 1, FolderCode = root, FileTagesCodes = new[] { tag } });
        Assert.DoesNotContain(TestHost.Json(tagged).EnumerateArray(), i => !i.GetProperty("isFolder").GetBoolean());
    }

    [Fact]
    public async Task ChangeFolderParentMovesTheFolder()
    {
        var a = await NewFolder("MoveA");
        var b = await NewFolder("MoveB");
        // Both codes go in the query string, and the POST has no body.
        var r = await _host.Client().PostAsync($"/api/ArcFolder/ChangeFolderParent?folderCode={b}&newParentCode={a}", null);
        Assert.Equal(HttpStatusCode.OK, r.StatusCode);
        Assert.Equal(a, _host.Scalar<int>("SELECT ParentID FROM Arc_Folder WHERE FolderCode = @b", new { b }));
        // A folder can't become its own parent; this answers 400 with MsgParentProblem.
        var same = await _host.Client().PostAsync($"/api/ArcFolder/ChangeFolderParent?folderCode={a}&newParentCode={a}", null);
        Assert.Equal(HttpStatusCode.BadRequest, same.StatusCode);
        Assert.Equal(ArchiveCommonRes.MsgParentProblem, await same.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task DeleteRemovesTheFolderTreeItsFilesAndTheirDirectories()
    {
        // AllUsers is true, so this group needs no user list.
        var code = await NewFolder("ToDelete", groups: [new { UserGroupCode = 5, AllUsers = true, ViewFolder = true }]);
        var child = await NewFolder("ToDeleteChild", code);
        var child2 = await NewFolder("ToDeleteChild2", code);
        AddFile(code, "gone.txt");
        var file = AddFile(child, "child.txt");
        _host.Sql("INSERT INTO Arc_Tages (Name, CreatedBy, CreationDate) VALUES ('folder-tag', 1, '2026-01-01')");
        // The child folder's file gets a tag link, so the delete has to go through a file that has
        // Arc_FileTages rows.
        _host.Sql("INSERT INTO Arc_FileTages (TageCode, FileCode) VALUES ((SELECT MAX(TageCode) FROM Arc_Tages), @file)", new { file });
        var r = await _host.Client().DeleteAsync($"/api/ArcFolder/{code}");
        Assert.Equal(HttpStatusCode.OK, r.StatusCode);
        // Deleting the root removes both child folders as well.
        Assert.Equal(0, _host.Scalar<int>("SELECT COUNT(*) FROM Arc_Folder WHERE FolderCode IN (@code, @child, @child2)", new { code, child, child2 }));
        Assert.Equal(0, _host.Scalar<int>("SELECT COUNT(*) FROM Arc_File WHERE FileCode = @file", new { file }));
        Assert.Equal(0, _host.Scalar<int>("SELECT COUNT(*) FROM Arc_FolderPrivilege WHERE FolderCode = @code", new { code }));
        // The files are removed from disk, both in the deleted folder's own directory and in the
        // child's.
        Assert.False(File.Exists(Path.Combine(ArchiveFolder, "0000001", code.ToString(), "gone.txt")));
        Assert.False(File.Exists(Path.Combine(ArchiveFolder, "0000001", child.ToString(), "child.txt")));
    }

    [Fact]
    public async Task PrivilegeLookupsMarkTheSavedGroupAndUser()
    {
        var code = await NewFolder("Lookup", groups: [new { UserGroupCode = 5, AllUsers = false, ViewFolder = true, EditFolder = true }],
            users: [new { UserGroupCode = 5, UserCode = 2, ViewFolder = true, EditFolder = true }]);
        var client = _host.Client();
        // Lists groups and flags those saved on the folder with isSelected.
        var g = await client.GetAsync($"/api/ArcFolder/GetFolderPrivilegeGroup?folderCode={code}");
        Assert.Equal(HttpStatusCode.OK, g.StatusCode);
        var group5 = TestHost.Json(g).EnumerateArray().Single(x => x.GetProperty("userGroupCode").GetInt32() == 5);
        Assert.True(group5.GetProperty("isSelected").GetBoolean());
        Assert.False(group5.GetProperty("allUsers").GetBoolean());
        // Users are looked up for the given group codes, and the ones saved on the folder are
        // flagged with their rights.
        var u = await client.PostAsJsonAsync("/api/ArcFolder/GetFolderPrivilegeUser", new { GroupCodeList = new[] { 5 }, FolderCode = code });
        var user2 = TestHost.Json(u).EnumerateArray().Single(x => x.GetProperty("userCode").GetInt32() == 2);
        Assert.True(user2.GetProperty("isSelected").GetBoolean());
        Assert.True(user2.GetProperty("editFolder").GetBoolean());
    }

    [Fact]
    public async Task CompressDirectoryReturnsThePathOfAZipHoldingTheFiles()
    {
        var code = await NewFolder("Zipped");
        AddFile(code, "inside.txt", "zipped content");
        var r = await _host.Client().GetAsync($"/api/ArcFolder/CompressDirectory?folderCode={code}");
        Assert.Equal(HttpStatusCode.OK, r.StatusCode);
        // The response body is the path of the zip, named after the folder.
        var path = await r.Content.ReadAsStringAsync();
        Assert.EndsWith("Zipped.zip", path);
        // The zip is opened from that path; using closes it before the test ends.
        using var zip = System.IO.Compression.ZipFile.OpenRead(path);
        Assert.Contains(zip.Entries, e => e.Name == "inside.txt");
    }

    [Fact]
    public async Task SharedFolderShowsInTheTreeOnlyForTheGrantedUser()
    {
        await NewFolder("ForArchivist", groups: [new { UserGroupCode = 5, AllUsers = false, ViewFolder = true }],
            users: [new { UserGroupCode = 5, UserCode = 2, ViewFolder = true }]);
        // Seeing the folder needs both its name in the tree and viewFolder set.
        bool Sees(JsonElement tree) => tree.EnumerateArray().Any(f => f.GetProperty("folderName").GetString() == "ForArchivist" && f.GetProperty("viewFolder").GetBoolean());
        Assert.True(Sees(TestHost.Json(await _host.Client(2).GetAsync("/api/ArcFolder/GetAllUserFolders"))));
        // User 3 was not named in the privilege list, so the shared folder is not in that user's
        // tree.
        Assert.False(Sees(TestHost.Json(await _host.Client(3).GetAsync("/api/ArcFolder/GetAllUserFolders"))));
    }

    [Fact]
    public async Task SaveAndDeleteRejectBadRequestsWithTheResourceMessage()
    {
        var client = _host.Client();
        await NewFolder("Twice");
        // A second folder with the same name for the same user is refused with
        // FolderNameAlreadyExist.
        var dup = await client.PostAsJsonAsync("/api/ArcFolder/SaveFolder", new { FolderName = "Twice", UserCode = 1 });
        Assert.Equal(HttpStatusCode.BadRequest, dup.StatusCode);
        Assert.Equal(ArchiveCommonRes.FolderNameAlreadyExist, await dup.Content.ReadAsStringAsync());
        // A limited group with no users listed is refused; only the message is checked.
        var noUsers = await client.PostAsJsonAsync("/api/ArcFolder/SaveFolder",
            new { FolderName = "NoUsers", UserCode = 1, privilegeGroupLst = new[] { new { UserGroupCode = 5, AllUsers = false } } });
        Assert.Equal(ArchiveCommonRes.MsgSelectAtLeatOneUserForGroupsNotAllUsers, await noUsers.Content.ReadAsStringAsync());
        // Deleting an unknown folder answers 400 with NotExistdata.
        var missing = await client.DeleteAsync("/api/ArcFolder/99999");
        Assert.Equal(HttpStatusCode.BadRequest, missing.StatusCode);
        Assert.Equal(ArchiveCommonRes.NotExistdata, await missing.Content.ReadAsStringAsync());
    }
}
