using System.Collections.Generic;
using CncModels.Dto;
using CncModels.Dto.Machine;
using CncModels.Entity;

namespace CncRepository.Interface;

/// <summary>
/// 机床仓储
/// </summary>
public interface IMachineRepository
{
    PagedResult<MachineListItem> GetList(MachineQuery query);
    MachineDetailResponse GetDetailById(int id);
    Machine GetById(int id);
    Machine GetByDeviceCode(string deviceCode);
    int Create(Machine machine);
    bool Update(Machine machine);
    bool Delete(int id);
    bool ToggleEnabled(int id);
    List<Machine> GetEnabledByAddressId(int addressId);
    List<Machine> GetEnabledOnline();
}
