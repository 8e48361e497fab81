using CncModels.Entity;

namespace CncRepository.Interface;

/// <summary>
/// 系统配置仓储
/// </summary>
public interface ISysConfigRepository
{
    SysConfig GetByKey(string key);
}
