using System.Collections.Generic;
using CncModels.Dto;
using CncModels.Dto.Alert;

namespace CncRepository.Interface;

/// <summary>
/// 告警仓储
/// </summary>
public interface IAlertRepository
{
    PagedResult<AlertListItem> GetList(AlertQuery query);
    bool Resolve(long id);
    int BatchResolve(List<long> ids);
    AlertStatisticsResponse GetStatistics();
}
