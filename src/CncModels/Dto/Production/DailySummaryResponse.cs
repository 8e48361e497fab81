namespace CncModels.Dto.Production;

/// <summary>
/// 每日汇总
/// </summary>
public class DailySummaryResponse
{
    public int TotalQuantity { get; set; }
    public int MachineCount { get; set; }
    public int NormalCount { get; set; }
    public int OfflineCount { get; set; }
}
