using System.Collections.Generic;
using CncModels.Entity;
using CncRepository.Interface;

namespace CncRepository.Impl;

/// <summary>
/// 大屏筛选项仓储
/// </summary>
public class ScreenFilterRepository : RepositoryBase, IScreenFilterRepository
{
    public ScreenFilterRepository(string connectionString) : base(connectionString)
    {
    }

    public List<ScreenFilter> GetByScreenKey(string screenKey)
    {
        return Query<ScreenFilter>("SELECT * FROM screen_filter WHERE screen_key = @screenKey ORDER BY sort_order, id", new { screenKey });
    }

    public int Create(ScreenFilter filter)
    {
        return Insert<int>("INSERT INTO screen_filter (screen_key, workshop_id, sort_order) VALUES (@ScreenKey, @WorkshopId, @SortOrder)", filter);
    }

    public bool Update(ScreenFilter filter)
    {
        return Execute("UPDATE screen_filter SET screen_key = @ScreenKey, workshop_id = @WorkshopId, sort_order = @SortOrder WHERE id = @Id", filter) > 0;
    }

    public bool Delete(int id)
    {
        return DeleteById("screen_filter", id);
    }
}
