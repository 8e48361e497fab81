namespace CncModels.Dto.Alert;

/// <summary>
/// 告警统计
/// </summary>
public class AlertStatisticsResponse
{
    public int Total { get; set; }
    public int Unresolved { get; set; }
    public int Today { get; set; }
}
