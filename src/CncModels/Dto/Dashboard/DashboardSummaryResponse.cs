namespace CncModels.Dto.Dashboard;

/// <summary>
/// 看板概览
/// </summary>
public class DashboardSummaryResponse
{
    public int MachineCount { get; set; }
    public int OnlineCount { get; set; }
    public decimal ProductionToday { get; set; }
    public int AlertCount { get; set; }
}
