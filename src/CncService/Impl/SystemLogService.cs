/*
 * Pages system log entries by passing a non-null query unchanged to the system-log repository and
 * returning its paged result as is; a null query throws BusinessException 40000.
 */
using System;
using CncModels.Dto;
using CncModels.Dto.Log;
using CncRepository.Interface;
using CncService.Interface;

namespace CncService.Impl;

/// <summary>
/// 系统日志服务
/// </summary>
public class SystemLogService : ISystemLogService
{
    private readonly ISystemLogRepository _systemLogRepository;

    public SystemLogService(ISystemLogRepository systemLogRepository)
    {
        _systemLogRepository = systemLogRepository ?? throw new ArgumentNullException(nameof(systemLogRepository));
    }

    public PagedResult<SystemLogListItem> GetList(SystemLogQuery query)
    {
        if (query == null)
        {
            throw new BusinessException(40000, "查询参数不能为空");
        }

        return _systemLogRepository.GetList(query);
    }
}
