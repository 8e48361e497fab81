namespace CncModels.Dto.Production;

/// <summary>
/// 产量调整请求
/// </summary>
public class ProductionAdjustRequest
{
    public string TargetTable { get; set; }
    public int TargetId { get; set; }
    public string FieldName { get; set; }
    public string NewValue { get; set; }
    public string Reason { get; set; }
}
