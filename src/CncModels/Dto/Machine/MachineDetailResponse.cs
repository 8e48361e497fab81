namespace CncModels.Dto.Machine;

/// <summary>
/// 机床详情（含工人）
/// </summary>
public class MachineDetailResponse : MachineListItem
{
    public int WorkshopId { get; set; }
    public int CollectAddressId { get; set; }
    public int BrandId { get; set; }
    public string IpAddress { get; set; }
    public string WorkerNames { get; set; }
}
