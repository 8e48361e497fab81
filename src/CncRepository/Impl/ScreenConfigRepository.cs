using System.Collections.Generic;
using CncModels.Entity;
using CncRepository.Interface;

namespace CncRepository.Impl;

/// <summary>
/// 大屏配置仓储
/// </summary>
public class ScreenConfigRepository : RepositoryBase, IScreenConfigRepository
{
    public ScreenConfigRepository(string connectionString) : base(connectionString)
    {
    }

    public List<ScreenConfig> GetAll()
    {
        return Query<ScreenConfig>("SELECT * FROM screen_config ORDER BY id");
    }

    public bool Update(ScreenConfig config)
    {
        return Execute("UPDATE screen_config SET screen_key = @ScreenKey, screen_name = @ScreenName, refresh_interval = @RefreshInterval"
            + " WHERE id = @Id", config) > 0;
    }
}
