using System;

namespace CncModels.Entity;

/// <summary>
/// 采集地址
/// </summary>
public class CollectAddress
{
    public int Id { get; set; }
    public string Name { get; set; }
    public string Url { get; set; }
    public int BrandId { get; set; }
    public int CollectInterval { get; set; }
    public int IsEnabled { get; set; }
    public DateTime CreatedAt { get; set; }
    public DateTime UpdatedAt { get; set; }
}
