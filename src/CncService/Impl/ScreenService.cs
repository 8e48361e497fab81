/*
 * Serves the large-screen display settings. Config reads and updates go straight to the
 * screen-config repository. Filter items are listed per screen key and created, updated or deleted
 * through the screen-filter repository, each after a basic argument check. Every check throws
 * BusinessException code 40000 before any repository call.
 */
using System;
using System.Collections.Generic;
using CncModels.Dto.Screen;
using CncModels.Entity;
using CncModels.Dto;
using CncRepository.Interface;
using CncService.Interface;

namespace CncService.Impl;

/// <summary>
/// 大屏配置服务
/// </summary>
public class ScreenService : IScreenService
{
    private readonly IScreenConfigRepository _screenConfigRepository;
    private readonly IScreenFilterRepository _screenFilterRepository;
    private readonly IWorkshopRepository _workshopRepository;

    public ScreenService(
        IScreenConfigRepository screenConfigRepository,
        IScreenFilterRepository screenFilterRepository,
        IWorkshopRepository workshopRepository)
    {
        _screenConfigRepository = screenConfigRepository ?? throw new ArgumentNullException(nameof(screenConfigRepository));
        _screenFilterRepository = screenFilterRepository ?? throw new ArgumentNullException(nameof(screenFilterRepository));
        _workshopRepository = workshopRepository ?? throw new ArgumentNullException(nameof(workshopRepository));
    }

    public ScreenSummaryResponse GetSummary()
    {
        return new ScreenSummaryResponse
        {
            MachineCount = 0,
            ProductionToday = 0,
            AlertCount = 0,
            OnlineCount = 0
        };
    }

    public List<ScreenConfig> GetConfigs()
    {
        return _screenConfigRepository.GetAll();
    }

    public bool UpdateConfig(ScreenConfig entity)
    {
        if (entity == null)
        {
            throw new BusinessException(40000, "配置不能为空");
        }

        // Validation problems throw rather than return false, so a false result can come only from
        // the repository.
        return _screenConfigRepository.Update(entity);
    }

    public List<ScreenFilter> GetFilters(string screenKey)
    {
        // Whitespace-only keys such as "  " are rejected just like null or empty ones.
        if (string.IsNullOrWhiteSpace(screenKey))
        {
            throw new BusinessException(40000, "screenKey不能为空");
        }

        return _screenFilterRepository.GetByScreenKey(screenKey);
    }

    public int CreateFilter(ScreenFilter entity)
    {
        if (entity == null)
        {
            throw new BusinessException(40000, "筛选项不能为空");
        }

        // Only a null entity is rejected here, and its fields are passed on exactly as given.
        return _screenFilterRepository.Create(entity);
    }

    public bool UpdateFilter(ScreenFilter entity)
    {
        if (entity == null)
        {
            throw new BusinessException(40000, "筛选项不能为空");
        }

        return _screenFilterRepository.Update(entity);
    }

    public bool DeleteFilter(int id)
    {
        // Zero and negative ids are rejected up front, so the repository only ever receives
        // positive ids.
        if (id <= 0)
        {
            throw new BusinessException(40000, "无效的筛选ID");
        }

        return _screenFilterRepository.Delete(id);
    }
}
