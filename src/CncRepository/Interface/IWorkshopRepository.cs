using CncModels.Dto;
using CncModels.Entity;

namespace CncRepository.Interface;

/// <summary>
/// 车间仓储
/// </summary>
public interface IWorkshopRepository
{
    PagedResult<Workshop> GetList(string keyword);
    Workshop GetById(int id);
    int GetMachineCount(int workshopId);
    int Create(Workshop workshop);
    bool Update(Workshop workshop);
    bool Delete(int id);
    bool ToggleEnabled(int id);
}
