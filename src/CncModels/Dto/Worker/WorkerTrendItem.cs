namespace CncModels.Dto.Worker;

/// <summary>
/// 员工产量趋势
/// </summary>
public class WorkerTrendItem
{
    public string Date { get; set; }
    public int Quantity { get; set; }
}
