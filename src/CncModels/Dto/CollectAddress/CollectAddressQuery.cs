namespace CncModels.Dto.CollectAddress;

/// <summary>
/// 采集地址查询参数
/// </summary>
public class CollectAddressQuery : PageQuery
{
    public int? BrandId { get; set; }
}
