namespace CncModels.Dto.Machine;

/// <summary>
/// 机床采集记录
/// </summary>
public class MachineCollectRecordItem
{
}
