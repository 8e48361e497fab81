namespace CncModels.Dto.Settings;

/// <summary>
/// 修改车间请求
/// </summary>
public class UpdateWorkshopRequest : CreateWorkshopRequest
{
}
