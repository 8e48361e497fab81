using CncModels.Dto;
using CncModels.Dto.Log;

namespace CncRepository.Interface;

/// <summary>
/// 系统日志仓储
/// </summary>
public interface ISystemLogRepository
{
    PagedResult<SystemLogListItem> GetList(SystemLogQuery query);
}
