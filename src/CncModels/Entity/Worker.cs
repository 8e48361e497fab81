using System;

namespace CncModels.Entity;

/// <summary>
/// 员工
/// </summary>
public class Worker
{
    public int Id { get; set; }
    public string Code { get; set; }
    public string Name { get; set; }
    public int IsEnabled { get; set; }
    public DateTime CreatedAt { get; set; }
    public DateTime UpdatedAt { get; set; }
}
