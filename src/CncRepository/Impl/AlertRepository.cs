using System.Collections.Generic;
using CncModels.Dto;
using CncModels.Dto.Alert;
using CncRepository.Interface;

namespace CncRepository.Impl;

/// <summary>
/// 告警仓储
/// </summary>
public class AlertRepository : RepositoryBase, IAlertRepository
{
    internal const string ListColumns = "a.id, m.name AS machine_name, a.message, a.is_resolved, a.created_at";
    internal const string ListFrom = "FROM alert a LEFT JOIN machine m ON m.id = a.machine_id";
    internal const string NewestFirst = "a.created_at DESC, a.id DESC";

    public AlertRepository(string connectionString) : base(connectionString)
    {
    }

    public PagedResult<AlertListItem> GetList(AlertQuery query)
    {
        return QueryPage<AlertListItem>(ListColumns, ListFrom, NewestFirst, query);
    }

    public bool Resolve(long id)
    {
        return BatchResolve(new List<long> { id }) > 0;
    }

    /// <summary>
    /// 将未解决的告警标记为已解决，返回变更行数
    /// </summary>
    public int BatchResolve(List<long> ids)
    {
        return Execute("UPDATE alert SET is_resolved = 1, resolved_at = NOW() WHERE is_resolved = 0 AND id IN @ids", new { ids });
    }

    public AlertStatisticsResponse GetStatistics()
    {
        return QueryFirst<AlertStatisticsResponse>("SELECT COUNT(*) AS total, COALESCE(SUM(is_resolved = 0), 0) AS unresolved,"
            + " COALESCE(SUM(DATE(created_at) = CURDATE()), 0) AS today FROM alert");
    }
}
