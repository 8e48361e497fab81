using CncModels.Dto;
using CncModels.Dto.Log;

namespace CncService.Interface;

/// <summary>
/// 系统日志服务接口
/// </summary>
public interface ISystemLogService
{
    /// <summary>
    /// 获取系统日志列表
    /// </summary>
    PagedResult<SystemLogListItem> GetList(SystemLogQuery query);
}
