namespace CncModels.Dto.CollectAddress;

/// <summary>
/// 采集地址下的机床
/// </summary>
public class CollectAddressMachineItem
{
    public string MachineName { get; set; }
    public string DeviceCode { get; set; }
    public string WorkshopName { get; set; }
    public bool IsOnline { get; set; }
    public string ProgramName { get; set; }
}
