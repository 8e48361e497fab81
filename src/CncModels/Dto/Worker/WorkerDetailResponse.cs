namespace CncModels.Dto.Worker;

/// <summary>
/// 员工详情
/// </summary>
public class WorkerDetailResponse : WorkerListItem
{
    public string MachineNames { get; set; }
}
