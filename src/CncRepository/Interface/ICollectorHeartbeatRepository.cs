using CncModels.Entity;

namespace CncRepository.Interface;

/// <summary>
/// 采集器心跳仓储
/// </summary>
public interface ICollectorHeartbeatRepository
{
    CollectorHeartbeat GetLatest(string collectorName);
}
