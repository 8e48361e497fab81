namespace CncModels.Dto.Machine;

/// <summary>
/// 机床列表项
/// </summary>
public class MachineListItem
{
    public int Id { get; set; }
    public string DeviceCode { get; set; }
    public string Name { get; set; }
    public string WorkshopName { get; set; }
    public string BrandName { get; set; }
    public bool IsEnabled { get; set; }
    public bool IsOnline { get; set; }
}
