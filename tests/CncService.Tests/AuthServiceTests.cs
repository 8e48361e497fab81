using CncModels.Dto.Login;
using CncRepository.Impl;
using CncService.Impl;
using Xunit;

namespace CncService.Tests;

public class AuthServiceTests : ServiceTests
{
    private readonly AuthService _service = new AuthService(new SysConfigRepository(ConnectionString), "test-secret");

    [Fact]
    public void Login_GivesTokenThatLastsLongerWithRememberMe()
    {
        var response = _service.Login(new LoginRequest { Username = "admin", Password = "admin123" });
        Assert.Equal(3, response.Token.Split('.').Length);
        Assert.Equal(28800, response.ExpiresIn);
        Assert.Equal(86400, _service.Login(new LoginRequest { Username = "admin", Password = "admin123", RememberMe = true }).ExpiresIn);
    }

    [Theory]
    [InlineData("admin", "wrong")]
    [InlineData("nobody", "admin123")]
    public void Login_RefusesWrongPasswordOrUnknownUser(string username, string password)
    {
        AssertCode(40000, () => _service.Login(new LoginRequest { Username = username, Password = password }));
    }
}
