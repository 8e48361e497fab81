using System;

namespace CncModels.Entity;

/// <summary>
/// 产量调整记录
/// </summary>
public class ProductionAdjustment
{
    public long Id { get; set; }
    public string TargetTable { get; set; }
    public int TargetId { get; set; }
    public string FieldName { get; set; }
    public decimal? OldValue { get; set; }
    public decimal NewValue { get; set; }
    public string Reason { get; set; }
    public string OperatorIp { get; set; }
    public DateTime CreatedAt { get; set; }
}
