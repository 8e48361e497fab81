using System;

namespace CncModels.Entity;

/// <summary>
/// 品牌
/// </summary>
public class Brand
{
    public int Id { get; set; }
    public string BrandName { get; set; }
    public string DeviceField { get; set; }
    public string TagsPath { get; set; }
    public int IsEnabled { get; set; }
    public DateTime CreatedAt { get; set; }
    public DateTime UpdatedAt { get; set; }
}
