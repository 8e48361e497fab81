namespace CncModels.Entity;

/// <summary>
/// 系统配置
/// </summary>
public class SysConfig
{
    public int Id { get; set; }
    public string ConfigKey { get; set; }
    public string ConfigValue { get; set; }
}
