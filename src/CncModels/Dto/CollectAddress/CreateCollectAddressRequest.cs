namespace CncModels.Dto.CollectAddress;

/// <summary>
/// 新增采集地址请求
/// </summary>
public class CreateCollectAddressRequest
{
    public string Name { get; set; }
    public string Url { get; set; }
    public int BrandId { get; set; }
    public int CollectInterval { get; set; }
}
