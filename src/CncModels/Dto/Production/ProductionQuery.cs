namespace CncModels.Dto.Production;

/// <summary>
/// 生产记录查询参数
/// </summary>
public class ProductionQuery : PageQuery
{
}
