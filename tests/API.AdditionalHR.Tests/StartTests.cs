using System.Net;
using System.Net.Http.Json;
using Xunit;

namespace API.AdditionalHR.Tests;

/// <summary>The program's start, signing in and the permission attribute, through the real Startup.</summary>
public class StartTests : IClassFixture<TestHost>
{
    readonly TestHost _host;
    public StartTests(TestHost host) => _host = host;

    [Fact]
    public async Task PermissionGuardedActionAnswers401_401_403_200()
    {
        var search = new { PagingRequest = new { Page = 1, PageSize = 10 } };
        const string url = "/api/ArcTage/GetAllArcTageSearch";
        Assert.Equal(HttpStatusCode.Unauthorized, (await _host.Client(null).PostAsJsonAsync(url, search)).StatusCode);
        var bad = _host.Client(null);
        bad.DefaultRequestHeaders.Authorization = new("Bearer", TestHost.Token(2, key: "another-key-of-enough-length-0123456789-xyz"));
        Assert.Equal(HttpStatusCode.Unauthorized, (await bad.PostAsJsonAsync(url, search)).StatusCode);
        Assert.Equal(HttpStatusCode.Forbidden, (await _host.Client(3).PostAsJsonAsync(url, search)).StatusCode);
        _host.Grant(5, 9039);
        Assert.Equal(HttpStatusCode.OK, (await _host.Client(2).PostAsJsonAsync(url, search)).StatusCode);
    }
}
