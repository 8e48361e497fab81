namespace CncModels.Dto.Brand;

/// <summary>
/// 修改品牌请求
/// </summary>
public class UpdateBrandRequest : CreateBrandRequest
{
}
