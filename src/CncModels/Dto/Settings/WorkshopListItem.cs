namespace CncModels.Dto.Settings;

/// <summary>
/// 车间列表项
/// </summary>
public class WorkshopListItem
{
    public int Id { get; set; }
    public string Name { get; set; }
    public int SortOrder { get; set; }
    public bool IsEnabled { get; set; }
    public int MachineCount { get; set; }
}
