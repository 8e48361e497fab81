namespace CncModels.Dto.CollectAddress;

/// <summary>
/// 采集记录
/// </summary>
public class CollectAddressRecordItem
{
    public string RequestTime { get; set; }
    public int Duration { get; set; }
    public bool IsSuccess { get; set; }
    public int MachineCount { get; set; }
    public string MachineName { get; set; }
}
