namespace CncModels.Dto.Brand;

/// <summary>
/// 新增品牌请求
/// </summary>
public class CreateBrandRequest
{
    public string BrandName { get; set; }
    public string DeviceField { get; set; }
    public string TagsPath { get; set; }
}
