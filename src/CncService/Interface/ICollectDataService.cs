using CncModels.Dto;
using CncModels.Entity;

namespace CncService.Interface;

/// <summary>
/// 采集数据服务接口
/// </summary>
public interface ICollectDataService
{
    /// <summary>
    /// 获取采集数据
    /// </summary>
    PagedResult<CollectRaw> GetRawByAddress(int addressId, int page, int pageSize);

    /// <summary>
    /// 获取最新采集数据
    /// </summary>
    CollectRaw? GetLatestRaw(int addressId);
}
