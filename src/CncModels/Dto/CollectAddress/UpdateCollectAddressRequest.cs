namespace CncModels.Dto.CollectAddress;

/// <summary>
/// 修改采集地址请求
/// </summary>
public class UpdateCollectAddressRequest : CreateCollectAddressRequest
{
}
