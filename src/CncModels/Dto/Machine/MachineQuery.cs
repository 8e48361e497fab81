namespace CncModels.Dto.Machine;

/// <summary>
/// 机床查询参数
/// </summary>
public class MachineQuery : PageQuery
{
}
