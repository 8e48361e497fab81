using System;

namespace CncModels.Entity;

/// <summary>
/// 员工机床绑定
/// </summary>
public class WorkerMachine
{
    public int Id { get; set; }
    public int WorkerId { get; set; }
    public int MachineId { get; set; }
    public DateTime CreatedAt { get; set; }
}
