namespace CncModels.Dto.CollectAddress;

/// <summary>
/// 采集地址列表项
/// </summary>
public class CollectAddressListItem
{
    public int Id { get; set; }
    public string Name { get; set; }
    public string Url { get; set; }
    public int BrandId { get; set; }
    public string BrandName { get; set; }
    public int CollectInterval { get; set; }
    public bool IsEnabled { get; set; }
}
