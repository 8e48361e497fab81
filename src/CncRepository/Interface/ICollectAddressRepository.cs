using CncModels.Dto;
using CncModels.Dto.CollectAddress;
using CncModels.Entity;

namespace CncRepository.Interface;

/// <summary>
/// 采集地址仓储
/// </summary>
public interface ICollectAddressRepository
{
    PagedResult<CollectAddressListItem> GetList(CollectAddressQuery query);
    CollectAddress GetById(int id);
    int Create(CollectAddress address);
    bool Update(CollectAddress address);
    bool Delete(int id);
    bool ToggleEnabled(int id);
    int GetMachineCount(int id);
}
