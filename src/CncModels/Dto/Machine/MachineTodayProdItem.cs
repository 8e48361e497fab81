namespace CncModels.Dto.Machine;

/// <summary>
/// 机床今日生产
/// </summary>
public class MachineTodayProdItem
{
}
