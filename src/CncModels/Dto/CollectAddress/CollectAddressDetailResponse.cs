namespace CncModels.Dto.CollectAddress;

/// <summary>
/// 采集地址详情
/// </summary>
public class CollectAddressDetailResponse : CollectAddressListItem
{
}
