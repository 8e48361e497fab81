/*
 * Manages workshops through a single workshop repository. Listing adds a machine count to each
 * workshop, fetched per row. Creation rejects a name that already exists, ignoring case. Deletion
 * is refused while the repository's machine count is above zero, the same count that
 * GetMachineCount returns. Errors use BusinessException code 40000 for bad input, 40001 for a
 * blocked delete, 40002 for not found and 40003 for a duplicate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CncModels.Dto;
using CncModels.Dto.Settings;
using CncModels.Entity;
using CncRepository.Interface;
using CncService.Interface;

namespace CncService.Impl;

/// <summary>
/// 车间服务实现
/// </summary>
public class WorkshopService : IWorkshopService
{
    private readonly IWorkshopRepository _workshopRepository;

    public WorkshopService(IWorkshopRepository workshopRepository)
    {
        _workshopRepository = workshopRepository ?? throw new ArgumentNullException(nameof(workshopRepository));
    }

    public List<WorkshopListItem> GetList(string keyword)
    {
        // A null keyword becomes an empty string before the repository search, and only the Items
        // of the returned paged result are used.
        var items = _workshopRepository.GetList(keyword ?? string.Empty).Items;

        return items.Select(w =>
        {
            // One GetMachineCount call is made per listed workshop, so N workshops cost N + 1
            // repository calls.
            var machineCount = _workshopRepository.GetMachineCount(w.Id);
            return new WorkshopListItem
            {
                Id = w.Id,
                Name = w.Name,
                SortOrder = w.SortOrder,
                IsEnabled = w.IsEnabled == 1,
                MachineCount = machineCount
            };
        }).ToList();
    }

    public Workshop GetById(int id)
    {
        if (id <= 0)
        {
            throw new BusinessException(40000, "无效的车间ID");
        }

        var workshop = _workshopRepository.GetById(id);
        if (workshop == null)
        {
            throw new BusinessException(40002, "车间未找到");
        }

        return workshop;
    }

    public int Create(CreateWorkshopRequest request)
    {
        if (request == null)
        {
            throw new BusinessException(40000, "请求参数不能为空");
        }

        if (string.IsNullOrWhiteSpace(request.Name))
        {
            throw new BusinessException(40000, "车间名称不能为空");
        }

        // The name search narrows the candidates, then an exact case-insensitive comparison
        // decides. With "Line A" stored, "line a" is rejected, but "Line A2" is accepted even if
        // the search returned it.
        var existing = _workshopRepository.GetList(request.Name).Items;
        if (existing.Any(w => string.Equals(w.Name, request.Name, StringComparison.OrdinalIgnoreCase)))
        {
            throw new BusinessException(40003, "车间名称已存在");
        }

        var workshop = new Workshop
        {
            Name = request.Name,
            SortOrder = request.SortOrder,
            IsEnabled = 1,
            CreatedAt = DateTime.Now,
            UpdatedAt = DateTime.Now
        };

        return _workshopRepository.Create(workshop);
    }

    public bool Update(int id, UpdateWorkshopRequest request)
    {
        if (id <= 0)
        {
            throw new BusinessException(40000, "无效的车间ID");
        }

        if (request == null)
        {
            throw new BusinessException(40000, "请求参数不能为空");
        }

        var workshop = _workshopRepository.GetById(id);
        if (workshop == null)
        {
            throw new BusinessException(40002, "车间未找到");
        }

        // A null Name keeps the stored name, but SortOrder is always overwritten with the request
        // value.
        workshop.Name = request.Name ?? workshop.Name;
        workshop.SortOrder = request.SortOrder;
        workshop.UpdatedAt = DateTime.Now;

        return _workshopRepository.Update(workshop);
    }

    public bool Delete(int id)
    {
        if (id <= 0)
        {
            throw new BusinessException(40000, "无效的车间ID");
        }

        // 检查车间下是否有机床
        var machineCount = _workshopRepository.GetMachineCount(id);
        // Any count above zero blocks the delete with 40001, so a workshop with 3 machines stays
        // until its count reaches 0.
        if (machineCount > 0)
        {
            throw new BusinessException(40001, "车间下有机床，无法删除");
        }

        return _workshopRepository.Delete(id);
    }

    public bool ToggleEnabled(int id)
    {
        if (id <= 0)
        {
            throw new BusinessException(40000, "无效的车间ID");
        }

        return _workshopRepository.ToggleEnabled(id);
    }

    public int GetMachineCount(int workshopId)
    {
        if (workshopId <= 0)
        {
            throw new BusinessException(40000, "无效的车间ID");
        }

        return _workshopRepository.GetMachineCount(workshopId);
    }
}
