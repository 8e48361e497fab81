namespace CncModels.Dto.Dashboard;

/// <summary>
/// 工人产量排行
/// </summary>
public class WorkerRankResponse
{
    public int WorkerId { get; set; }
    public string WorkerName { get; set; }
    public decimal Quantity { get; set; }
}
