namespace CncModels.Dto.Worker;

/// <summary>
/// 员工绑定的机床
/// </summary>
public class WorkerMachineItem
{
    public int MachineId { get; set; }
    public string MachineName { get; set; }
    public string DeviceCode { get; set; }
    public string WorkshopName { get; set; }
    public string BrandName { get; set; }
    public bool IsOnline { get; set; }
    public string ProgramName { get; set; }
}
