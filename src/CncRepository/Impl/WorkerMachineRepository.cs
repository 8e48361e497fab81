using System.Collections.Generic;
using CncModels.Entity;
using CncRepository.Interface;

namespace CncRepository.Impl;

/// <summary>
/// 员工机床绑定仓储
/// </summary>
public class WorkerMachineRepository : RepositoryBase, IWorkerMachineRepository
{
    public WorkerMachineRepository(string connectionString) : base(connectionString)
    {
    }

    public List<WorkerMachine> GetByWorkerId(int workerId)
    {
        return Query<WorkerMachine>("SELECT * FROM worker_machine WHERE worker_id = @workerId ORDER BY id", new { workerId });
    }

    public WorkerMachine GetByMachineId(int machineId)
    {
        return QueryFirst<WorkerMachine>("SELECT * FROM worker_machine WHERE machine_id = @machineId", new { machineId });
    }

    public int Create(int workerId, int machineId)
    {
        return Insert<int>("INSERT INTO worker_machine (worker_id, machine_id, created_at) VALUES (@workerId, @machineId, NOW())", new { workerId, machineId });
    }

    public bool DeleteByMachineId(int machineId)
    {
        return Execute("DELETE FROM worker_machine WHERE machine_id = @machineId", new { machineId }) > 0;
    }

    public int DeleteByWorkerId(int workerId)
    {
        return Execute("DELETE FROM worker_machine WHERE worker_id = @workerId", new { workerId });
    }
}
