using CncModels.Dto;
using CncModels.Dto.Worker;
using CncModels.Entity;

namespace CncRepository.Interface;

/// <summary>
/// 员工仓储
/// </summary>
public interface IWorkerRepository
{
    PagedResult<WorkerListItem> GetList(WorkerQuery query);
    Worker GetById(int id);
    Worker GetByCode(string code);
    int Create(Worker worker);
    bool Update(Worker worker);
    bool Delete(int id);
    bool ToggleEnabled(int id);
}
