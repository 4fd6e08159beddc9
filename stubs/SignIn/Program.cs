// Stand-in for the ERP's sign-in service: prints a signed token (HS256, key Jwt:Key of the API's
// appsettings.json, read from the current folder: the project root) for the user code given as first argument;
// a second argument names another settings file.
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Text;
using System.Text.Json;
using Microsoft.IdentityModel.Tokens;

if (args.Length < 1 || !int.TryParse(args[0], out var userCode))
{
    Console.Error.WriteLine("usage: SignIn <userCode> [appsettings.json]");
    return 1;
}
var settingsPath = args.Length > 1 ? args[1] : Path.Combine("API.AdditionalHR", "appsettings.json");
using var settings = JsonDocument.Parse(File.ReadAllText(settingsPath));
var key = settings.RootElement.GetProperty("Jwt").GetProperty("Key").GetString();

var token = new JwtSecurityToken(
    claims: new[] { new Claim("UserCode", userCode.ToString()) },
    expires: DateTime.UtcNow.AddHours(8),
    signingCredentials: new SigningCredentials(new SymmetricSecurityKey(Encoding.UTF8.GetBytes(key)), SecurityAlgorithms.HmacSha256));
Console.WriteLine(new JwtSecurityTokenHandler().WriteToken(token));
return 0;
