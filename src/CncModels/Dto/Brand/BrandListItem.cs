namespace CncModels.Dto.Brand;

/// <summary>
/// 品牌列表项
/// </summary>
public class BrandListItem
{
    public int Id { get; set; }
    public string BrandName { get; set; }
    public string DeviceField { get; set; }
    public string TagsPath { get; set; }
    public bool IsEnabled { get; set; }
    public int FieldCount { get; set; }
}
