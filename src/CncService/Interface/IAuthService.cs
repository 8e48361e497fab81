using CncModels.Dto.Login;

namespace CncService.Interface;

/// <summary>
/// 认证服务接口
/// </summary>
public interface IAuthService
{
    /// <summary>
    /// 用户登录
    /// </summary>
    /// <param name="request">登录请求</param>
    /// <returns>登录响应</returns>
    LoginResponse Login(LoginRequest request);
}
