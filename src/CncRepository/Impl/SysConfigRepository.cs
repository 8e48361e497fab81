using CncModels.Entity;
using CncRepository.Interface;

namespace CncRepository.Impl;

/// <summary>
/// 系统配置仓储
/// </summary>
public class SysConfigRepository : RepositoryBase, ISysConfigRepository
{
    public SysConfigRepository(string connectionString) : base(connectionString)
    {
    }

    public SysConfig GetByKey(string key)
    {
        return QueryFirst<SysConfig>("SELECT * FROM sys_config WHERE config_key = @key", new { key });
    }
}
