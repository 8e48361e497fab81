namespace CncModels.Dto.Screen;

/// <summary>
/// 大屏概览
/// </summary>
public class ScreenSummaryResponse
{
    public int MachineCount { get; set; }
    public decimal ProductionToday { get; set; }
    public int AlertCount { get; set; }
    public int OnlineCount { get; set; }
}
