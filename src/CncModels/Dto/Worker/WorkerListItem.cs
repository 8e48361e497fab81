namespace CncModels.Dto.Worker;

/// <summary>
/// 员工列表项
/// </summary>
public class WorkerListItem
{
    public int Id { get; set; }
    public string Code { get; set; }
    public string Name { get; set; }
    public bool IsEnabled { get; set; }
    public int MachineCount { get; set; }
}
