using System.Collections.Generic;
using CncModels.Entity;

namespace CncRepository.Interface;

/// <summary>
/// 大屏筛选项仓储
/// </summary>
public interface IScreenFilterRepository
{
    List<ScreenFilter> GetByScreenKey(string screenKey);
    int Create(ScreenFilter filter);
    bool Update(ScreenFilter filter);
    bool Delete(int id);
}
