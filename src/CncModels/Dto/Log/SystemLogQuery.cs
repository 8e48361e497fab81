namespace CncModels.Dto.Log;

/// <summary>
/// 系统日志查询参数
/// </summary>
public class SystemLogQuery : PageQuery
{
}
