/*
 * Manages workers and their machine bindings. Worker rows go through the worker repository and
 * bindings through the worker-machine repository. Machine details are fetched one at a time from
 * the machine repository to turn bindings into names and list rows. BindMachine refuses a machine
 * that already has a binding, GetAvailableMachines offers only unbound machines from
 * GetEnabledOnline, and Delete clears a worker's bindings before removing the worker. Bad ids and
 * requests throw BusinessException 40000, a missing worker 40002 and a conflict 40003.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CncModels.Dto;
using CncModels.Dto.Worker;
using CncModels.Entity;
using CncRepository.Interface;
using CncService.Interface;

namespace CncService.Impl;

/// <summary>
/// 员工服务实现
/// </summary>
public class WorkerService : IWorkerService
{
    private readonly IWorkerRepository _workerRepository;
    private readonly IWorkerMachineRepository _workerMachineRepository;
    private readonly IMachineRepository _machineRepository;

    public WorkerService(
        IWorkerRepository workerRepository,
        IWorkerMachineRepository workerMachineRepository,
        IMachineRepository machineRepository)
    {
        _workerRepository = workerRepository ?? throw new ArgumentNullException(nameof(workerRepository));
        _workerMachineRepository = workerMachineRepository ?? throw new ArgumentNullException(nameof(workerMachineRepository));
        _machineRepository = machineRepository ?? throw new ArgumentNullException(nameof(machineRepository));
    }

    public PagedResult<WorkerListItem> GetList(WorkerQuery query)
    {
        if (query == null)
        {
            throw new BusinessException(40000, "查询参数不能为空");
        }

        return _workerRepository.GetList(query);
    }

    public WorkerDetailResponse GetById(int id)
    {
        if (id <= 0)
        {
            throw new BusinessException(40000, "无效的员工ID");
        }

        var worker = _workerRepository.GetById(id);
        if (worker == null)
        {
            throw new BusinessException(40002, "员工未找到");
        }

        // Each binding costs one machine lookup. A binding whose machine lookup returns null adds
        // no name but is still counted, so MachineCount can exceed the number of names listed.
        var machines = _workerMachineRepository.GetByWorkerId(id);
        var machineNames = new List<string>();
        foreach (var wm in machines)
        {
            var machine = _machineRepository.GetById(wm.MachineId);
            if (machine != null)
            {
                // A machine with a null Name is shown by its DeviceCode instead.
                machineNames.Add(machine.Name ?? machine.DeviceCode);
            }
        }

        // IsEnabled is stored as an int, and only 1 maps to true.
        return new WorkerDetailResponse
        {
            Id = worker.Id,
            Code = worker.Code,
            Name = worker.Name,
            IsEnabled = worker.IsEnabled == 1,
            MachineCount = machines.Count,
            MachineNames = string.Join(", ", machineNames)
        };
    }

    public int Create(CreateWorkerRequest request)
    {
        if (request == null)
        {
            throw new BusinessException(40000, "请求参数不能为空");
        }

        if (string.IsNullOrWhiteSpace(request.Code))
        {
            throw new BusinessException(40000, "工号不能为空");
        }

        // 检查工号是否已存在
        var existing = _workerRepository.GetByCode(request.Code);
        // Any worker returned for the same code blocks creation with 40003.
        if (existing != null)
        {
            throw new BusinessException(40003, "工号已存在");
        }

        // New workers start enabled (1), with both timestamps set to now; Name is taken as given.
        var worker = new Worker
        {
            Name = request.Name,
            Code = request.Code,
            IsEnabled = 1,
            CreatedAt = DateTime.Now,
            UpdatedAt = DateTime.Now
        };

        return _workerRepository.Create(worker);
    }

    public bool Update(int id, UpdateWorkerRequest request)
    {
        if (id <= 0)
        {
            throw new BusinessException(40000, "无效的员工ID");
        }

        if (request == null)
        {
            throw new BusinessException(40000, "请求参数不能为空");
        }

        var worker = _workerRepository.GetById(id);
        if (worker == null)
        {
            throw new BusinessException(40002, "员工未找到");
        }

        // Only Name is editable here, and a null Name keeps the current one; UpdatedAt is always
        // refreshed.
        worker.Name = request.Name ?? worker.Name;
        worker.UpdatedAt = DateTime.Now;

        return _workerRepository.Update(worker);
    }

    public bool Delete(int id)
    {
        if (id <= 0)
        {
            throw new BusinessException(40000, "无效的员工ID");
        }

        // 删除绑定关系
        _workerMachineRepository.DeleteByWorkerId(id);

        // Bindings are removed before the worker so that its machines become bindable again; the
        // returned bool comes from the worker delete alone.
        return _workerRepository.Delete(id);
    }

    public bool ToggleEnabled(int id)
    {
        if (id <= 0)
        {
            throw new BusinessException(40000, "无效的员工ID");
        }

        // Flipping the flag is left to the repository; the service only rejects non-positive ids.
        return _workerRepository.ToggleEnabled(id);
    }

    public bool BindMachine(int workerId, int machineId)
    {
        if (workerId <= 0 || machineId <= 0)
        {
            throw new BusinessException(40000, "无效的参数");
        }

        // 检查机床是否已被绑定
        var existing = _workerMachineRepository.GetByMachineId(machineId);
        // Any existing binding refuses the machine, even one to this same worker, so binding the
        // same pair twice fails with 40003.
        if (existing != null)
        {
            throw new BusinessException(40003, "该机床已绑定其他工人");
        }

        // The result of Create is not inspected: true is returned whenever it completes without
        // throwing.
        _workerMachineRepository.Create(workerId, machineId);
        return true;
    }

    public bool UnbindMachine(int workerId, int machineId)
    {
        if (workerId <= 0 || machineId <= 0)
        {
            throw new BusinessException(40000, "无效的参数");
        }

        return _workerMachineRepository.DeleteByMachineId(machineId);
    }

    public List<WorkerMachineItem> GetMachines(int workerId)
    {
        if (workerId <= 0)
        {
            throw new BusinessException(40000, "无效的员工ID");
        }

        var bindings = _workerMachineRepository.GetByWorkerId(workerId);
        var result = new List<WorkerMachineItem>();

        foreach (var binding in bindings)
        {
            var machine = _machineRepository.GetById(binding.MachineId);
            if (machine != null)
            {
                // Bindings whose machine lookup returns null are skipped, and only IsOnline == 1
                // reads as online.
                result.Add(new WorkerMachineItem
                {
                    MachineId = machine.Id,
                    MachineName = machine.Name ?? machine.DeviceCode,
                    DeviceCode = machine.DeviceCode,
                    WorkshopName = null,
                    BrandName = null,
                    IsOnline = machine.IsOnline == 1,
                    ProgramName = machine.LastProgramName
                });
            }
        }

        return result;
    }

    public List<WorkerTodayProdItem> GetTodayProduction(int workerId)
    {
        if (workerId <= 0)
        {
            throw new BusinessException(40000, "无效的员工ID");
        }

        return new List<WorkerTodayProdItem>();
    }

    public List<WorkerTrendItem> GetProductionTrend(int workerId)
    {
        if (workerId <= 0)
        {
            throw new BusinessException(40000, "无效的员工ID");
        }

        var result = new List<WorkerTrendItem>();
        // Builds seven rows oldest first: i runs from 6 down to 0, so with today as D the dates
        // are D-6 through D, formatted as yyyy-MM-dd.
        for (int i = 6; i >= 0; i--)
        {
            result.Add(new WorkerTrendItem
            {
                Date = DateTime.Today.AddDays(-i).ToString("yyyy-MM-dd"),
                Quantity = 0
            });
        }
        return result;
    }

    public List<WorkerAvailableMachineItem> GetAvailableMachines()
    {
        var onlineMachines = _machineRepository.GetEnabledOnline();

        var result = new List<WorkerAvailableMachineItem>();
        foreach (var machine in onlineMachines)
        {
            // 检查机床是否已被绑定
            var binding = _workerMachineRepository.GetByMachineId(machine.Id);
            // Machines with any binding are left out, so a machine freed by UnbindMachine or by a
            // worker Delete shows up here again.
            if (binding == null)
            {
                result.Add(new WorkerAvailableMachineItem
                {
                    Id = machine.Id,
                    Name = machine.Name ?? machine.DeviceCode,
                    DeviceCode = machine.DeviceCode
                });
            }
        }

        return result;
    }
}
