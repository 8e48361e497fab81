using System.Collections.Generic;
using CncModels.Entity;

namespace CncRepository.Interface;

/// <summary>
/// 员工机床绑定仓储
/// </summary>
public interface IWorkerMachineRepository
{
    List<WorkerMachine> GetByWorkerId(int workerId);
    WorkerMachine GetByMachineId(int machineId);
    int Create(int workerId, int machineId);
    bool DeleteByMachineId(int machineId);
    int DeleteByWorkerId(int workerId);
}
