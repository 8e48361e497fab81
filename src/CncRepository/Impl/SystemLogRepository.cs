using CncModels.Dto;
using CncModels.Dto.Log;
using CncRepository.Interface;

namespace CncRepository.Impl;

/// <summary>
/// 系统日志仓储
/// </summary>
public class SystemLogRepository : RepositoryBase, ISystemLogRepository
{
    public SystemLogRepository(string connectionString) : base(connectionString)
    {
    }

    public PagedResult<SystemLogListItem> GetList(SystemLogQuery query)
    {
        return QueryPage<SystemLogListItem>("*", "FROM system_log", "created_at DESC, id DESC", query);
    }
}
