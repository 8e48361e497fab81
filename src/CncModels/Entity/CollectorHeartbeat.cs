using System;

namespace CncModels.Entity;

/// <summary>
/// 采集器心跳
/// </summary>
public class CollectorHeartbeat
{
    public int Id { get; set; }
    public string CollectorName { get; set; }
    public DateTime? LastCollectTime { get; set; }
}
