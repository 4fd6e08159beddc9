/*
 * Drives the orientation API end to end over HTTP through the shared TestHost fixture, checking
 * both the responses and what they leave in the branch database and on disk. Files are staged in a
 * temporary archive folder with PutUpload, and a save that names them moves them into a
 * per-orientation folder under the branch folder. The tests read the database with Scalar, insert
 * rows the API only reads with Sql, and look at the files directly. AddOrientation is the common
 * setup step and returns the code that later requests and queries key on. The fixture and its
 * database are shared by every test in the class, so each test creates its own orientations and
 * filters its queries by their codes.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using Xunit;

namespace API.AdditionalHR.Tests;

/// <summary>The orientation module (OrientationController) through the real Startup.</summary>
public class OrientationTests : IClassFixture<TestHost>
{
    /// <summary>
    /// Base route of the orientation controller; every action route below is appended to it.
    /// </summary>
    const string Url = "/api/Orientation";
    /// <summary>
    /// Staging folder, relative to the branch folder, where PutUpload places files before a save
    /// names them; a successful save moves them out of it into the orientation's folder.
    /// </summary>
    const string Temp = "TempArchive/0000001";
    readonly TestHost _host;
    readonly HttpClient _client;
    public OrientationTests(TestHost host)
    {
        _host = host;
        // One client is reused by the requests of a test; the branch case below builds a second
        // client so this one's headers stay unchanged.
        _client = host.Client();
    }

    /// <summary>
    /// Where a saved orientation keeps its files and subtitles: the branch folder, then
    /// Orientation, then the code padded to seven digits, so code 12 maps to Orientation/0000012.
    /// </summary>
    string OrientationFolder(int code) => Path.Combine(_host.BranchFolder, "Orientation", code.ToString("0000000"));

    /// <summary>
    /// Creates an orientation with the given file names and returns its new code, which the API
    /// sends back as a bare JSON number. Each name is staged first because the save refuses a file
    /// it cannot find in the staging folder; with no names the request carries an empty file list.
    /// </summary>
    async Task<int> AddOrientation(string name, params string[] files)
    {
        foreach (var file in files) _host.PutUpload(Temp, file);
        // The Arabic name only appends a suffix to the English one, and the 30-day duration passes
        // the validator's rule that it be more than zero.
        var r = await _client.PostAsJsonAsync(Url, new { Name = name, Arabic_Name = name + " ع", DurationDisplayOrientation = 30,
            OrientationsFiles = files.Select(f => new { FileName = f }) });
        Assert.Equal(HttpStatusCode.OK, r.StatusCode);
        return TestHost.Json(r).GetInt32();
    }

    /// <summary>
    /// Reads the raw body, for answers that are plain text, such as an error message or a bare true
    /// or false, rather than an object.
    /// </summary>
    static async Task<string> Body(HttpResponseMessage r) => await r.Content.ReadAsStringAsync();

    /// <summary>
    /// Walks one orientation through create with two files, edit down to one, read, search and
    /// delete, checking the folder after each write.
    /// </summary>
    [Fact]
    public async Task OrientationIsAddedEditedReadSearchedAndDeletedWithItsFiles()
    {
        int code = await AddOrientation("Safety", "intro.mp4", "tour.mp4");
        // The save moved tour.mp4 out of staging into the orientation's folder, so it exists there
        // and no longer in TempArchive.
        Assert.True(File.Exists(Path.Combine(OrientationFolder(code), "tour.mp4")));
        Assert.False(File.Exists(Path.Combine(_host.BranchFolder, Temp, "tour.mp4")));

        // The edit must echo an existing file's code to keep it; the code is read from the
        // database because the create call returns only the orientation code.
        int fileCode = _host.Scalar<int>("SELECT OrientationFileCode FROM OrientationsFiles WHERE OrientationCode = @code AND FileName = 'intro.mp4'", new { code });
        // The edit lists only intro.mp4, so tour.mp4 is dropped from the orientation and, as the
        // next assertion shows, deleted from its folder.
        var put = await _client.PutAsJsonAsync(Url, new { OrientationCode = code, Name = "Safety first", Arabic_Name = "السلامة", DurationDisplayOrientation = 45,
            OrientationsFiles = new[] { new { OrientationFileCode = fileCode, FileName = "intro.mp4" } } });
        Assert.Equal(HttpStatusCode.OK, put.StatusCode);
        Assert.False(File.Exists(Path.Combine(OrientationFolder(code), "tour.mp4")));

        var got = TestHost.Json(await _client.GetAsync($"{Url}/{code}"));
        Assert.Equal("Safety first", got.GetProperty("name").GetString());
        Assert.Equal(45, got.GetProperty("durationDisplayOrientation").GetInt32());
        // The audit block records user 1 as creator, and the edit leaves that value in place.
        Assert.Equal(1, got.GetProperty("audit").GetProperty("createdBy").GetInt32());
        // Only the file kept by the edit remains, so Single would throw if tour.mp4 were still
        // listed.
        Assert.Equal("intro.mp4", got.GetProperty("orientationsFiles").EnumerateArray().Single().GetProperty("fileName").GetString());

        // A save without files touches no folder, so it needs no known branch.
        var noBranch = _host.Client();
        // Remove comes first so the client sends a single BranchId value, 9, in place of the
        // fixture's value.
        noBranch.DefaultRequestHeaders.Remove("BranchId");
        noBranch.DefaultRequestHeaders.Add("BranchId", "9");
        // The body has no OrientationsFiles at all, so the save has no file work to do and still
        // answers OK.
        Assert.Equal(HttpStatusCode.OK, (await noBranch.PostAsJsonAsync(Url, new { Name = "Welcome", Arabic_Name = "أهلا", DurationDisplayOrientation = 30 })).StatusCode);
        // Quick search matches the text against the orientations and pages the result; Welcome,
        // added just above, does not contain Safety.
        var search = TestHost.Json(await _client.PostAsJsonAsync($"{Url}/GetAllSearch",
            new { IsQuickSearch = true, SrchQuickSearch = "Safety", PagingRequest = new { Page = 1, PageSize = 10 } }));
        // Count is the total number of matches, not the page size; it is 1 because no other test
        // in this class names an orientation with Safety.
        Assert.Equal(1, search.GetProperty("count").GetInt32());
        Assert.Equal(code, search.GetProperty("items")[0].GetProperty("orientationCode").GetInt32());

        // Delete removes the file rows along with the orientation and deletes the whole folder,
        // checked next with raw SQL and on disk.
        var delete = await _client.DeleteAsync($"{Url}/{code}");
        Assert.Equal(HttpStatusCode.OK, delete.StatusCode);
        Assert.Equal(0, _host.Scalar<int>("SELECT COUNT(*) FROM OrientationsFiles WHERE OrientationCode = @code", new { code }));
        Assert.False(Directory.Exists(OrientationFolder(code)));
    }

    /// <summary>
    /// Saving questions replaces the orientation's existing questions of each type in the request,
    /// while types absent from the request keep theirs.
    /// </summary>
    [Fact]
    public async Task QuestionsAreSavedPerTypeAndListedByType()
    {
        int code = await AddOrientation("Questions");
        var save = await _client.PostAsJsonAsync($"{Url}/SaveOrientationsQuestion", new[]
        {
            new { OrientationCode = code, QuestionTypeCode = 1, Question = "Q1", Arabic_Question = "س1" },
            new { OrientationCode = code, QuestionTypeCode = 2, Question = "Q2", Arabic_Question = "س2" },
        });
        Assert.Equal(HttpStatusCode.OK, save.StatusCode);
        // This save sends only type 1, so Q1 is replaced by Q1b and Q2 stays; its status is left
        // unchecked because the reads below show the effect.
        await _client.PostAsJsonAsync($"{Url}/SaveOrientationsQuestion", new[] { new { OrientationCode = code, QuestionTypeCode = 1, Question = "Q1b", Arabic_Question = "س1ب" } });

        // With questionTypeCode the list holds only that type; without it, every type of the
        // orientation is returned.
        var type1 = TestHost.Json(await _client.GetAsync($"{Url}/GetOrientationsQuestion?questionTypeCode=1&orientationCode={code}"));
        Assert.Equal(new[] { "Q1b" }, type1.EnumerateArray().Select(q => q.GetProperty("question").GetString()));
        var all = TestHost.Json(await _client.GetAsync($"{Url}/GetOrientationsQuestion?orientationCode={code}"));
        // Q2 comes before Q1b because Q1b was stored by the later save, after Q2 already existed.
        Assert.Equal(new[] { "Q2", "Q1b" }, all.EnumerateArray().Select(q => q.GetProperty("question").GetString()));
    }

    /// <summary>
    /// Lists files per orientation with their public URLs and nests their subtitles, which are
    /// stored in the same folder as the videos.
    /// </summary>
    [Fact]
    public async Task FilesAreListedAndSubtitlesSavedAndListed()
    {
        int code = await AddOrientation("Files", "a.mp4", "b.mp4");
        // A second orientation with its own file makes the listings below prove they filter by
        // orientation code and leave out c.mp4.
        await AddOrientation("Other files", "c.mp4");
        int fileCode = _host.Scalar<int>("SELECT OrientationFileCode FROM OrientationsFiles WHERE OrientationCode = @code AND FileName = 'a.mp4'", new { code });

        // The subtitle is staged like a video, and the save takes the orientation code in the
        // query string to know which folder to move it into.
        _host.PutUpload(Temp, "a.ar.vtt");
        var save = await _client.PostAsJsonAsync($"{Url}/SaveOrientationsFilesSubtitle?orientationCode={code}",
            new[] { new { OrientationFileCode = fileCode, LanguageCode = "ar", FileName = "a.ar.vtt" } });
        Assert.Equal(HttpStatusCode.OK, save.StatusCode);
        Assert.True(File.Exists(Path.Combine(OrientationFolder(code), "a.ar.vtt")));

        // Subtitles are looked up by the video's file code, not by the orientation code.
        var subtitles = TestHost.Json(await _client.GetAsync($"{Url}/GetOrientationsFilesSubtitles/{fileCode}"));
        Assert.Equal("ar", subtitles.EnumerateArray().Single().GetProperty("languageCode").GetString());
        // Expected public folder URL: a base address, the branch folder name, Orientation and the
        // seven-digit code with a trailing slash, to which each file name is appended.
        string folderUrl = $"http://localhost/ERP_DC/Branch1/Orientation/{code:0000000}/";
        var subtitled = TestHost.Json(await _client.GetAsync($"{Url}/GetOrientationSubtitledFiles/{fileCode}"));
        Assert.Equal(folderUrl + "a.ar.vtt", subtitled[0].GetProperty("fileUrl").GetString());

        // Returns only a.mp4 and b.mp4 of this orientation, each with its URL and its subtitles
        // nested under it.
        var files = TestHost.Json(await _client.GetAsync($"{Url}/GetOrientationFiles/{code}"));
        Assert.Equal(new[] { "a.mp4", "b.mp4" }, files.EnumerateArray().Select(f => f.GetProperty("fileName").GetString()));
        Assert.Equal(folderUrl + "a.mp4", files[0].GetProperty("fileUrl").GetString());
        Assert.Equal("a.ar.vtt", files[0].GetProperty("orientationsFilesSubtitles")[0].GetProperty("fileName").GetString());
        // The second endpoint keyed on the same orientation code also returns exactly the two
        // files.
        var byCode = TestHost.Json(await _client.GetAsync($"{Url}/GetOrientationFilesByOrientationCode/{code}"));
        Assert.Equal(2, byCode.GetArrayLength());
    }

    /// <summary>
    /// Reads the employee side of an orientation; employees, their assignments and their answers
    /// are inserted with raw SQL, since these endpoints only read them.
    /// </summary>
    [Fact]
    public async Task EmployeesDueAndTheirOrientationsAndAnswersAreRead()
    {
        int code = await AddOrientation("Employees");
        await _client.PostAsJsonAsync($"{Url}/SaveOrientationsQuestion", new[]
        {
            new { OrientationCode = code, QuestionTypeCode = 1, Question = "Q1", Arabic_Question = "س1" },
            new { OrientationCode = code, QuestionTypeCode = 2, Question = "Q2", Arabic_Question = "س2" },
        });
        // Dates relative to today keep the test independent of when it runs: five days back falls
        // inside a 30-day display duration, a hundred days back falls outside it.
        DateTime recent = DateTime.Today.AddDays(-5), old = DateTime.Today.AddDays(-100);
        // Four employees, each of the others differing from 101 in one way: 102 will get a closed
        // assignment, 103 has an old hiring date and 104 is inactive.
        _host.Sql(@"INSERT INTO Employees (EmployeeCode, Name, Arabic_Name, HiringDate, Active) VALUES
                    (101, 'Ali', 'علي', @recent, 1), (102, 'Omar', 'عمر', @recent, 1), (103, 'Old', 'قديم', @old, 1), (104, 'Gone', 'غائب', @recent, 0)", new { recent, old });
        // Employee 101's assignment is open (IsClosed 0) and 102's is closed.
        _host.Sql("INSERT INTO EmployeeOrientations (EmployeeCode, OrientationCode, IsClosed) VALUES (101, @code, 0), (102, @code, 1)", new { code });
        int eo = _host.Scalar<int>("SELECT EmployeeOrientationCode FROM EmployeeOrientations WHERE EmployeeCode = 101");
        // Subquery template finding this orientation's question of one type; string.Format fills
        // in the type code, and @code is bound by the insert's parameters.
        string question = "(SELECT OrientationsQuestionCode FROM OrientationsQuestions WHERE OrientationCode = @code AND QuestionTypeCode = {0})";
        // Employee 101 answers the type-1 question twice and the type-2 question once, with the
        // type-2 answer placed between the two type-1 answers so the grouping below is tested.
        _host.Sql($"INSERT INTO EmployeeOrientationAnswers (EmployeeOrientationCode, OrientationsQuestionCode, Answer) VALUES (@eo, {string.Format(question, 1)}, 'a1'), "
            + $"(@eo, {string.Format(question, 2)}, 'b'), (@eo, {string.Format(question, 1)}, 'a2')", new { eo, code });

        // The start date lies 200 days back, so it admits every inserted employee and the
        // narrowing comes from the other conditions; only 101 is returned.
        var due = TestHost.Json(await _client.GetAsync($"{Url}/GetEmployeesFromHiringDate?fromHiringDate={DateTime.Today.AddDays(-200):yyyy-MM-dd}&orientationCode={code}&durationDisplayOrientation=30"));
        Assert.Equal(new[] { 101 }, due.EnumerateArray().Select(e => e.GetProperty("employeeCode").GetInt32()));
        // closedStatus selects assignments by their IsClosed flag: 1 returns 102 and 0 returns
        // 101.
        var closed = TestHost.Json(await _client.GetAsync($"{Url}/GetOrientationsEmployee?orientationCode={code}&closedStatus=1"));
        Assert.Equal(new[] { 102 }, closed.EnumerateArray().Select(e => e.GetProperty("employeeCode").GetInt32()));
        var open = TestHost.Json(await _client.GetAsync($"{Url}/GetOrientationsEmployee?orientationCode={code}&closedStatus=0"));
        Assert.Equal("Ali", open.EnumerateArray().Single().GetProperty("employeeName").GetString());
        // The endpoint answers a bare JSON boolean: true for this orientation with its two
        // assignments, false for a fresh orientation with none.
        Assert.Equal("true", await Body(await _client.GetAsync($"{Url}/EmployeOrientationIsClosed/{code}")));
        Assert.Equal("false", await Body(await _client.GetAsync($"{Url}/EmployeOrientationIsClosed/{await AddOrientation("None")}")));

        // Reads one employee's assignment together with the orientation's name; 101's is open, so
        // isClosed is false.
        var mine = TestHost.Json(await _client.GetAsync($"{Url}/GetByIdByEmployeeCode?orientationCode={code}&employeeCode=101"));
        Assert.Equal("Employees", mine.GetProperty("orientationName").GetString());
        Assert.False(mine.GetProperty("isClosed").GetBoolean());
        // Answers are grouped per question: Q1 and Q2 each appear once, and Q1 carries a1 and a2
        // in insertion order although b was inserted between them.
        var grouped = TestHost.Json(await _client.GetAsync($"{Url}/GetListOrientationQuestionAnswerGrouping?employeeCode=101&orientationCode={code}"));
        Assert.Equal(new[] { "Q1", "Q2" }, grouped.EnumerateArray().Select(g => g.GetProperty("question").GetString()));
        Assert.Equal(new[] { "a1", "a2" }, grouped[0].GetProperty("answers").EnumerateArray().Select(a => a.GetString()));
    }

    /// <summary>
    /// Validation failures come back as 400 with an errors object keyed by property name, each
    /// holding the validator's messages.
    /// </summary>
    [Fact]
    public async Task InvalidOrientationAnswers400WithTheValidatorMessages()
    {
        // The empty English name and the zero duration each break one rule; the Arabic name is
        // valid.
        var r = await _client.PostAsJsonAsync(Url, new { Name = "", Arabic_Name = "اسم", DurationDisplayOrientation = 0 });
        Assert.Equal(HttpStatusCode.BadRequest, r.StatusCode);
        var errors = TestHost.Json(r).GetProperty("errors");
        Assert.Equal("The English name is required.", errors.GetProperty("Name")[0].GetString());
        Assert.Equal("The display duration must be more than zero days.", errors.GetProperty("DurationDisplayOrientation")[0].GetString());
        // The refused request saved nothing, checked by its distinct Arabic name.
        Assert.Equal(0, _host.Scalar<int>("SELECT COUNT(*) FROM Orientations WHERE Arabic_Name = 'اسم'"));
    }

    /// <summary>
    /// Code 99999 is never created, so read, edit, delete and the employee read all answer 400 with
    /// the same plain-text message rather than 404.
    /// </summary>
    [Fact]
    public async Task UnknownOrientationAnswers400NoDataFound()
    {
        var get = await _client.GetAsync($"{Url}/99999");
        var put = await _client.PutAsJsonAsync(Url, new { OrientationCode = 99999, Name = "X", Arabic_Name = "س", DurationDisplayOrientation = 1 });
        var delete = await _client.DeleteAsync($"{Url}/99999");
        var employee = await _client.GetAsync($"{Url}/GetByIdByEmployeeCode?orientationCode=99999&employeeCode=1");
        foreach (var r in new[] { get, put, delete, employee })
        {
            Assert.Equal(HttpStatusCode.BadRequest, r.StatusCode);
            Assert.Equal("No data found.", await Body(r));
        }
    }

    /// <summary>
    /// Each refused write answers 400 with a plain-text message and leaves the database and folders
    /// as they were.
    /// </summary>
    [Fact]
    public async Task RefusedWritesAnswer400WithTheirMessageAndChangeNothing()
    {
        // The file is named but never staged, so the save finds nothing to move and refuses the
        // whole orientation.
        var missingFile = await _client.PostAsJsonAsync(Url, new { Name = "NoFile", Arabic_Name = "س", DurationDisplayOrientation = 3, OrientationsFiles = new[] { new { FileName = "never-uploaded.mp4" } } });
        Assert.Equal(HttpStatusCode.BadRequest, missingFile.StatusCode);
        Assert.Equal("The uploaded file was not found.", await Body(missingFile));
        Assert.Equal(0, _host.Scalar<int>("SELECT COUNT(*) FROM Orientations WHERE Name = 'NoFile'"));

        // An orientation with one question, an assignment for employee 201 and an answer to that
        // question, so both the delete and the question replace meet dependent rows.
        int code = await AddOrientation("Taken");
        await _client.PostAsJsonAsync($"{Url}/SaveOrientationsQuestion", new[] { new { OrientationCode = code, QuestionTypeCode = 1, Question = "Q", Arabic_Question = "س" } });
        _host.Sql("INSERT INTO EmployeeOrientations (EmployeeCode, OrientationCode, IsClosed) VALUES (201, @code, 0)", new { code });
        // The insert-select pairs each assignment of the orientation with each of its questions,
        // giving one answer here since there is one of each.
        _host.Sql(@"INSERT INTO EmployeeOrientationAnswers (EmployeeOrientationCode, OrientationsQuestionCode, Answer)
                    SELECT eo.EmployeeOrientationCode, q.OrientationsQuestionCode, 'yes' FROM EmployeeOrientations eo JOIN OrientationsQuestions q ON q.OrientationCode = eo.OrientationCode
                    WHERE eo.OrientationCode = @code", new { code });

        // Delete is refused while employees are assigned to the orientation.
        var delete = await _client.DeleteAsync($"{Url}/{code}");
        Assert.Equal(HttpStatusCode.BadRequest, delete.StatusCode);
        Assert.Equal("The orientation has employees and cannot be deleted.", await Body(delete));
        // Saving type 1 again would replace Q, but Q has an answer, so the save is refused and Q
        // stays the only question.
        var replace = await _client.PostAsJsonAsync($"{Url}/SaveOrientationsQuestion", new[] { new { OrientationCode = code, QuestionTypeCode = 1, Question = "New", Arabic_Question = "ج" } });
        Assert.Equal(HttpStatusCode.BadRequest, replace.StatusCode);
        Assert.Equal("The question has employees' answers and cannot be deleted.", await Body(replace));
        Assert.Equal("Q", _host.Scalar<string>("SELECT group_concat(Question) FROM OrientationsQuestions WHERE OrientationCode = @code", new { code }));

        // Files and subtitles share one folder: a name the orientation holds, or one the request repeats, is refused.
        int named = await AddOrientation("Names", "safety.mp4", "fire.mp4");
        // Local helper looking up a file's code by name within this orientation.
        int FileCode(string file) => _host.Scalar<int>("SELECT OrientationFileCode FROM OrientationsFiles WHERE OrientationCode = @named AND FileName = @file", new { named, file });
        // The content is set so a later check can tell which upload ended up in the folder.
        _host.PutUpload(Temp, "en.vtt", "WEBVTT safety");
        Assert.Equal(HttpStatusCode.OK, (await _client.PostAsJsonAsync($"{Url}/SaveOrientationsFilesSubtitle?orientationCode={named}",
            new[] { new { OrientationFileCode = FileCode("safety.mp4"), LanguageCode = "en", FileName = "en.vtt" } })).StatusCode);
        // The same name is staged again with different content, this time for a subtitle of the
        // other video.
        _host.PutUpload(Temp, "en.vtt", "WEBVTT fire");
        var again = await _client.PostAsJsonAsync($"{Url}/SaveOrientationsFilesSubtitle?orientationCode={named}",
            new[] { new { OrientationFileCode = FileCode("fire.mp4"), LanguageCode = "en", FileName = "en.vtt" } });
        // en.vtt is already held in the orientation's folder by the first subtitle, so the second
        // is refused even though it belongs to another video.
        Assert.Equal((HttpStatusCode.BadRequest, "The orientation already has a file of this name."), (again.StatusCode, await Body(again)));
        // The stored file keeps the first upload's content, so the refused save overwrote nothing.
        Assert.Equal("WEBVTT safety", File.ReadAllText(Path.Combine(OrientationFolder(named), "en.vtt")));
        _host.PutUpload(Temp, "twice.mp4");
        // A single request naming the same file twice is refused too, and no orientation row is
        // left behind.
        var twice = await _client.PostAsJsonAsync(Url, new { Name = "Twice", Arabic_Name = "مرتين", DurationDisplayOrientation = 3, OrientationsFiles = new[] { new { FileName = "twice.mp4" }, new { FileName = "twice.mp4" } } });
        Assert.Equal((HttpStatusCode.BadRequest, "The orientation already has a file of this name."), (twice.StatusCode, await Body(twice)));
        Assert.Equal(0, _host.Scalar<int>("SELECT COUNT(*) FROM Orientations WHERE Name = 'Twice'"));
    }
}
