namespace CncModels.Dto.Settings;

/// <summary>
/// 新增车间请求
/// </summary>
public class CreateWorkshopRequest
{
    public string Name { get; set; }
    public int SortOrder { get; set; }
}
