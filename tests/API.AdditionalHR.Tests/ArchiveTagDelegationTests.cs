/*
 * Drives the archive tag and delegation endpoints over HTTP with clients from the shared TestHost
 * fixture. Each test checks results two ways: through the JSON the API returns, and by reading the
 * tables directly with Scalar. Asserts on CreatedBy and on the audit UserCode show that the
 * default Client() acts as user 1. The last test turns on auditing with a request header and finds
 * the written row in the separate BranchLog database.
 */
using System.Net;
using System.Net.Http.Json;
using Models.Archive.Resource;
using Xunit;
using static API.AdditionalHR.Tests.TestHost;

namespace API.AdditionalHR.Tests;

/// <summary>Archive tags and delegations and one audited write, through the real Startup.</summary>
public class ArchiveTagDelegationTests : IClassFixture<TestHost>
{
    /// <summary>
    /// xUnit builds one TestHost per test class and hands the same instance to every test in it, so
    /// rows one test writes are still in the database for the others.
    /// </summary>
    readonly TestHost _host;
    public ArchiveTagDelegationTests(TestHost host) => _host = host;

    /// <summary>
    /// HttpClient has no helper that sends a GET with a JSON body, so the request is built by hand;
    /// ValidateNameIsExist reads its input from that body.
    /// </summary>
    static HttpRequestMessage GetWithBody(string url, object body) => new(HttpMethod.Get, url) { Content = JsonContent.Create(body) };

    [Fact]
    public async Task TagsAddBulkAddGetEditSearchListNamesNameCheckAndDelete()
    {
        var c = _host.Client();
        // One tag is added singly, then two more through AddList in a single call.
        await Ok(c.PostAsJsonAsync("/api/ArcTage", new { Name = "Invoice", Description = "bills" }));
        await Ok(c.PostAsJsonAsync("/api/ArcTage/AddList", new[] { new { Name = "Contract" }, new { Name = "Letter" } }));
        // Maps each returned name to its generated tageCode, so the test can find the Invoice row
        // without knowing what code the database gave it.
        var list = TestHost.Json(await c.GetAsync("/api/ArcTage/GetArcTageList")).EnumerateArray()
            .ToDictionary(t => t.GetProperty("name").GetString(), t => t.GetProperty("tageCode").GetInt32());
        // Order() sorts the keys, so the check does not depend on the order the server lists tags
        // in.
        Assert.Equal(new[] { "Contract", "Invoice", "Letter" }, list.Keys.Order());
        var id = list["Invoice"];

        Assert.Equal("bills", TestHost.Json(await c.GetAsync($"/api/ArcTage/{id}")).GetProperty("description").GetString());
        // The code travels both in the route and in the body's TageCode.
        await Ok(c.PutAsJsonAsync($"/api/ArcTage/{id}", new { TageCode = id, Name = "Invoices", Description = "paid" }));
        Assert.Equal("Invoices", _host.Scalar<string>("SELECT Name FROM Arc_Tages WHERE TageCode = @id", new { id }));
        // CreatedBy is still user 1 after the edit, the user the default client acts as.
        Assert.Equal(1, _host.Scalar<int>("SELECT CreatedBy FROM Arc_Tages WHERE TageCode = @id", new { id }));

        // A quick search for "PAI" finds the edited description "paid", so the match ignores case
        // and covers the description.
        var page = TestHost.Json(await c.PostAsJsonAsync("/api/ArcTage/GetAllArcTageSearch",
            new { IsQuickSearch = true, SrchQuickSearch = "PAI", PagingRequest = new { Page = 1, PageSize = 10 } }));
        Assert.Equal(1, page.GetProperty("count").GetInt32());
        Assert.Equal("paid", page.GetProperty("items")[0].GetProperty("description").GetString());
        // Assert.Contains on strings is case-sensitive, so this checks that the names endpoint
        // returns the stored "Contract" in lower case.
        Assert.Contains("\"contract\"", await Ok(c.GetAsync("/api/ArcTage/GetAllTagsName")));
        // Upper-case "INVOICES" is reported as taken, so the name check ignores case.
        Assert.Equal("true", await Ok(c.SendAsync(GetWithBody("/api/ArcTage/ValidateNameIsExist", new { Name = "INVOICES" }))));
        // Sending the tag's own TageCode leaves that row out of the check, so an edit that keeps
        // its current name is not flagged.
        Assert.Equal("false", await Ok(c.SendAsync(GetWithBody("/api/ArcTage/ValidateNameIsExist", new { TageCode = id, Name = "Invoices" }))));

        await Ok(c.DeleteAsync($"/api/ArcTage/{id}"));
        // The row is gone from the table, not only hidden from the API.
        Assert.Equal(0, _host.Scalar<int>("SELECT COUNT(*) FROM Arc_Tages WHERE TageCode = @id", new { id }));
    }

    [Fact]
    public async Task TagUnknownCodeAnswersNotExistAndEmptyNameFailsTheValidator()
    {
        var c = _host.Client();
        // An unknown code gives 400 with the NotExistdata text for both delete and edit;
        // AssertBadRequest comes from TestHost through the static import.
        await AssertBadRequest(c.DeleteAsync("/api/ArcTage/9999"), ArchiveCommonRes.NotExistdata);
        await AssertBadRequest(c.PutAsJsonAsync("/api/ArcTage/9999", new { TageCode = 9999, Name = "X" }), ArchiveCommonRes.NotExistdata);
        var r = await c.PostAsJsonAsync("/api/ArcTage", new { Name = "", Description = "d" });
        Assert.Equal(HttpStatusCode.BadRequest, r.StatusCode);
        // Validator errors come back keyed by property name, and this reads the first message
        // listed for Name.
        Assert.Equal(ArchiveCommonRes.NameRequired, TestHost.Json(r).GetProperty("errors").GetProperty("Name")[0].GetString());
        // The refused add left no row behind.
        Assert.Equal(0, _host.Scalar<int>("SELECT COUNT(*) FROM Arc_Tages WHERE Description = 'd'"));
    }

    [Fact]
    public async Task DelegationsAddBulkAddGetEditByRouteIdSearchInArabicIsDelegatorTodayAndDelete()
    {
        var c = _host.Client();
        // Dates are taken relative to today, so the check that the delegation is active holds on
        // any day the test runs.
        var today = DateTime.Today;
        await Ok(c.PostAsJsonAsync("/api/ArcDelegation", new { UserCode = 2, DelegatorUserCode = 1, FromDate = today, ToDate = today.AddDays(5) }));
        // This bulk-added delegation ran from two years ago to one year ago, so it is over; that
        // is why CheckIsDelegator answers false for users 3 and 2 below.
        await Ok(c.PostAsJsonAsync("/api/ArcDelegation/AddList", new[] { new { UserCode = 3, DelegatorUserCode = 2, FromDate = today.AddYears(-2), ToDate = today.AddYears(-1) } }));
        // The add does not hand back a code the test uses, so the new id is read from the table.
        var id = _host.Scalar<int>("SELECT DelegationId FROM Arc_Delegation WHERE UserCode = 2 AND DelegatorUserCode = 1");

        Assert.Equal(2, TestHost.Json(await c.GetAsync($"/api/ArcDelegation/{id}")).GetProperty("userCode").GetInt32());
        await Ok(c.PutAsJsonAsync($"/api/ArcDelegation/{id}", new { UserCode = 2, DelegatorUserCode = 1, FromDate = today, ToDate = today.AddDays(9) }));
        Assert.Equal(today.AddDays(9), _host.Scalar<DateTime>("SELECT ToDate FROM Arc_Delegation WHERE DelegationId = @id", new { id }));

        // Client(1, "ar") is user 1 with "ar" as the second argument; the names then come back as
        // user code, " - ", and the Arabic user name.
        var page = TestHost.Json(await _host.Client(1, "ar").PostAsJsonAsync("/api/ArcDelegation/GetAllArcDelegationSearch",
            new { SrchUserCode = 2, PagingRequest = new { Page = 1, PageSize = 10 } }));
        // Only the first delegation has UserCode 2, since the bulk one is for user 3, so the count
        // is 1.
        Assert.Equal(1, page.GetProperty("count").GetInt32());
        Assert.Equal("2 - أمين الأرشيف", page.GetProperty("items")[0].GetProperty("userName").GetString());
        Assert.Equal("1 - المدير", page.GetProperty("items")[0].GetProperty("delegationName").GetString());

        Assert.Equal("true", await Ok(c.GetAsync("/api/ArcDelegation/CheckIsDelegator?userCode=2&delegatorUserCode=1")));
        Assert.Equal("false", await Ok(c.GetAsync("/api/ArcDelegation/CheckIsDelegator?userCode=3&delegatorUserCode=2")));

        await Ok(c.DeleteAsync($"/api/ArcDelegation/{id}"));
        Assert.Equal(0, _host.Scalar<int>("SELECT COUNT(*) FROM Arc_Delegation WHERE DelegationId = @id", new { id }));
    }

    [Fact]
    public async Task DelegationValidatorOverlapAndUnknownIdAnswer400()
    {
        var c = _host.Client();
        // UserCode 0 fails the validator, and the message sits under errors.UserCode.
        var r = await c.PostAsJsonAsync("/api/ArcDelegation", new { UserCode = 0, DelegatorUserCode = 1, FromDate = DateTime.Today, ToDate = DateTime.Today });
        Assert.Equal(HttpStatusCode.BadRequest, r.StatusCode);
        Assert.Equal(ArchiveCommonRes.UserCodeRequired, TestHost.Json(r).GetProperty("errors").GetProperty("UserCode")[0].GetString());

        // A fixed period in 2030 does not touch the today-based delegations that another test
        // writes.
        var first = new { UserCode = 1, DelegatorUserCode = 3, FromDate = new DateTime(2030, 1, 1), ToDate = new DateTime(2030, 1, 31) };
        await Ok(c.PostAsJsonAsync("/api/ArcDelegation", first));
        // Posting the same user, delegator and period again is refused with
        // ArcDelegationForThisUserAlreadyExist.
        await AssertBadRequest(c.PostAsJsonAsync("/api/ArcDelegation", first), ArchiveCommonRes.ArcDelegationForThisUserAlreadyExist);
        // The count stays at 1, so the refused post wrote nothing.
        Assert.Equal(1, _host.Scalar<int>("SELECT COUNT(*) FROM Arc_Delegation WHERE UserCode = 1 AND DelegatorUserCode = 3"));
        await AssertBadRequest(c.DeleteAsync("/api/ArcDelegation/9999"), ArchiveCommonRes.NotExistdata);
    }

    [Fact]
    public async Task AuditedWriteLeavesItsRowInTheLogDatabase()
    {
        var c = _host.Client();
        // The header goes on every request this client sends; with it set to "true" the write
        // below is audited.
        c.DefaultRequestHeaders.Add("IsAuditingDataEnabled", "true");
        await Ok(c.PostAsJsonAsync("/api/ArcTage", new { Name = "Audited" }));
        var code = _host.Scalar<int>("SELECT TageCode FROM Arc_Tages WHERE Name = 'Audited'");
        // KeyValues holds the key as JSON, so a tag given code 7 is expected as {"TageCode":7};
        // the doubled braces in the interpolated string produce literal braces.
        Assert.Equal($"{{\"TageCode\":{code}}}", _host.Scalar<string>("SELECT KeyValues FROM AuditData WHERE TableName = 'Arc_Tages' AND ActionType = 'Added' AND NewValues LIKE '%Audited%' AND UserCode = 1", db: "BranchLog"));
    }
}
