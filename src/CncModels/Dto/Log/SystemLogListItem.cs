using System;

namespace CncModels.Dto.Log;

/// <summary>
/// 系统日志列表项
/// </summary>
public class SystemLogListItem
{
    public long Id { get; set; }
    public string Level { get; set; }
    public string Message { get; set; }
    public DateTime CreatedAt { get; set; }
}
