using System.Collections.Generic;

namespace CncModels.Dto.Brand;

/// <summary>
/// 品牌详情（含字段映射）
/// </summary>
public class BrandDetailResponse : BrandListItem
{
    public List<BrandFieldMappingDto> Mappings { get; set; }
}
