/*
 * Contract for collection addresses: paged querying, plus create, read, update and delete by int
 * id with an enabled toggle, and per-address reads of linked machines, collect records and raw
 * JSON.
 */
using System.Collections.Generic;
using CncModels.Dto;
using CncModels.Dto.CollectAddress;

namespace CncService.Interface;

/// <summary>
/// 采集地址服务接口
/// </summary>
public interface ICollectAddressService
{
    PagedResult<CollectAddressListItem> GetList(CollectAddressQuery query);
    CollectAddressDetailResponse GetById(int id);
    int Create(CreateCollectAddressRequest request);
    bool Update(int id, UpdateCollectAddressRequest request);
    bool Delete(int id);
    bool ToggleEnabled(int id);
    List<CollectAddressMachineItem> GetMachines(int collectAddressId);
    List<CollectAddressRecordItem> GetCollectRecords(int collectAddressId);
    /// <summary>
    /// recordId is optional and defaults to null when omitted.
    /// </summary>
    CollectAddressRawJsonResponse GetRawJson(int collectAddressId, string? recordId = null);
}
