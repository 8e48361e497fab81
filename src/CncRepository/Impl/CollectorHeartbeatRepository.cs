using CncModels.Entity;
using CncRepository.Interface;

namespace CncRepository.Impl;

/// <summary>
/// 采集器心跳仓储
/// </summary>
public class CollectorHeartbeatRepository : RepositoryBase, ICollectorHeartbeatRepository
{
    public CollectorHeartbeatRepository(string connectionString) : base(connectionString)
    {
    }

    public CollectorHeartbeat GetLatest(string collectorName)
    {
        return QueryFirst<CollectorHeartbeat>("SELECT * FROM collector_heartbeat WHERE collector_name = @collectorName"
            + " ORDER BY last_collect_time DESC LIMIT 1", new { collectorName });
    }
}
