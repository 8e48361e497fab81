namespace CncModels.Entity;

/// <summary>
/// 大屏配置
/// </summary>
public class ScreenConfig
{
    public int Id { get; set; }
    public string ScreenKey { get; set; }
    public string ScreenName { get; set; }
    public int RefreshInterval { get; set; }
}
