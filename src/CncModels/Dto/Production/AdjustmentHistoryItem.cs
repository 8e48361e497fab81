namespace CncModels.Dto.Production;

/// <summary>
/// 调整历史
/// </summary>
public class AdjustmentHistoryItem
{
    public int Id { get; set; }
    public string OldValue { get; set; }
    public string NewValue { get; set; }
    public string Reason { get; set; }
    public string OperatorIp { get; set; }
    public string CreatedAt { get; set; }
}
