namespace CncModels.Entity;

/// <summary>
/// 大屏筛选项
/// </summary>
public class ScreenFilter
{
    public int Id { get; set; }
    public string ScreenKey { get; set; }
    public int WorkshopId { get; set; }
    public int SortOrder { get; set; }
}
