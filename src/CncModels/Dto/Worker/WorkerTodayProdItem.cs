namespace CncModels.Dto.Worker;

/// <summary>
/// 员工今日生产
/// </summary>
public class WorkerTodayProdItem
{
}
