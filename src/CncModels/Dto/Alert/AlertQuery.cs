namespace CncModels.Dto.Alert;

/// <summary>
/// 告警查询参数
/// </summary>
public class AlertQuery : PageQuery
{
}
