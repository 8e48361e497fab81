using System;

namespace CncModels.Entity;

/// <summary>
/// 品牌字段映射
/// </summary>
public class BrandFieldMapping
{
    public int Id { get; set; }
    public int BrandId { get; set; }
    public string StandardField { get; set; }
    public string FieldName { get; set; }
    public string MatchBy { get; set; }
    public string DataType { get; set; }
    public int IsRequired { get; set; }
    public DateTime CreatedAt { get; set; }
}
