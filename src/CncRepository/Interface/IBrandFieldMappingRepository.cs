using System.Collections.Generic;
using CncModels.Entity;

namespace CncRepository.Interface;

/// <summary>
/// 品牌字段映射仓储
/// </summary>
public interface IBrandFieldMappingRepository
{
    List<BrandFieldMapping> GetByBrandId(int brandId);
    int BatchCreate(int brandId, List<BrandFieldMapping> mappings);
}
