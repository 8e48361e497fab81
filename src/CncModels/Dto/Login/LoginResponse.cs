namespace CncModels.Dto.Login;

/// <summary>
/// 登录响应
/// </summary>
public class LoginResponse
{
    public string Token { get; set; }
    public int ExpiresIn { get; set; }
}
