using System;

namespace CncModels.Dto.Alert;

/// <summary>
/// 告警列表项
/// </summary>
public class AlertListItem
{
    public long Id { get; set; }
    public string MachineName { get; set; }
    public string Message { get; set; }
    public bool IsResolved { get; set; }
    public DateTime CreatedAt { get; set; }
}
