namespace CncModels.Dto.Login;

/// <summary>
/// 登录请求
/// </summary>
public class LoginRequest
{
    public string Username { get; set; }
    public string Password { get; set; }
    public bool? RememberMe { get; set; }
}
