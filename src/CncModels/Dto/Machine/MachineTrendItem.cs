namespace CncModels.Dto.Machine;

/// <summary>
/// 机床产量趋势
/// </summary>
public class MachineTrendItem
{
}
