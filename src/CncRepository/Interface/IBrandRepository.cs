using System.Collections.Generic;
using CncModels.Entity;

namespace CncRepository.Interface;

/// <summary>
/// 品牌仓储
/// </summary>
public interface IBrandRepository
{
    List<Brand> GetAll();
    int GetFieldMappingCount(int brandId);
    Brand GetById(int id);
    int Create(Brand brand);
    bool Update(Brand brand);
    bool Delete(int id);
    bool ToggleEnabled(int id);
}
