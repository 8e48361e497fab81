using System.Collections.Generic;
using CncModels.Dto.Alert;

namespace CncService.Interface;

/// <summary>
/// 告警服务接口
/// </summary>
public interface IAlertService
{
    /// <summary>
    /// 获取告警列表
    /// </summary>
    CncModels.Dto.PagedResult<AlertListItem> GetList(AlertQuery query);

    /// <summary>
    /// 解决告警
    /// </summary>
    bool Resolve(long id);

    /// <summary>
    /// 批量解决告警
    /// </summary>
    int BatchResolve(List<long> ids);

    /// <summary>
    /// 获取告警统计
    /// </summary>
    AlertStatisticsResponse GetStatistics();
}
