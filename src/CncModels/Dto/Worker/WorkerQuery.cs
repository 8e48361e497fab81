namespace CncModels.Dto.Worker;

/// <summary>
/// 员工查询参数
/// </summary>
public class WorkerQuery : PageQuery
{
}
