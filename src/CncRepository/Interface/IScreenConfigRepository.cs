using System.Collections.Generic;
using CncModels.Entity;

namespace CncRepository.Interface;

/// <summary>
/// 大屏配置仓储
/// </summary>
public interface IScreenConfigRepository
{
    List<ScreenConfig> GetAll();
    bool Update(ScreenConfig config);
}
