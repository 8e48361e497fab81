/*
 * Worker service contract implemented by WorkerService: paged list, create, read, update and
 * delete by int id, enable toggling, machine binding and unbinding, per-worker machine and
 * production views, and the machines still free to bind.
 */
using System.Collections.Generic;
using CncModels.Dto;
using CncModels.Dto.Worker;

namespace CncService.Interface;

/// <summary>
/// 员工服务接口
/// </summary>
public interface IWorkerService
{
    PagedResult<WorkerListItem> GetList(WorkerQuery query);
    WorkerDetailResponse GetById(int id);
    int Create(CreateWorkerRequest request);
    bool Update(int id, UpdateWorkerRequest request);
    bool Delete(int id);
    bool ToggleEnabled(int id);
    bool BindMachine(int workerId, int machineId);
    bool UnbindMachine(int workerId, int machineId);
    List<WorkerMachineItem> GetMachines(int workerId);
    List<WorkerTodayProdItem> GetTodayProduction(int workerId);
    List<WorkerTrendItem> GetProductionTrend(int workerId);
    List<WorkerAvailableMachineItem> GetAvailableMachines();
}
