namespace CncModels.Dto.Brand;

/// <summary>
/// 品牌字段映射
/// </summary>
public class BrandFieldMappingDto
{
    public string StandardField { get; set; }
    public string FieldName { get; set; }
    public string MatchBy { get; set; }
    public string DataType { get; set; }
    public int IsRequired { get; set; }
}
