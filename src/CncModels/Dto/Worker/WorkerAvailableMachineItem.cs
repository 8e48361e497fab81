namespace CncModels.Dto.Worker;

/// <summary>
/// 可绑定的机床
/// </summary>
public class WorkerAvailableMachineItem
{
    public int Id { get; set; }
    public string Name { get; set; }
    public string DeviceCode { get; set; }
}
