using CncModels.Dto;
using CncModels.Entity;

namespace CncRepository.Interface;

/// <summary>
/// 采集原始数据仓储
/// </summary>
public interface ICollectRawRepository
{
    PagedResult<CollectRaw> GetByAddressId(int addressId, int page, int pageSize);
    CollectRaw GetLatestByAddressId(int addressId);
}
