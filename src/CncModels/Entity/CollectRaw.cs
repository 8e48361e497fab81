using System;

namespace CncModels.Entity;

/// <summary>
/// 采集原始数据
/// </summary>
public class CollectRaw
{
    public long Id { get; set; }
    public int CollectAddressId { get; set; }
    public DateTime RequestTime { get; set; }
    public int? ResponseDuration { get; set; }
    public int IsSuccess { get; set; }
    public string RawJson { get; set; }
}
