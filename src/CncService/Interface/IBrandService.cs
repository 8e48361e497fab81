/*
 * Brand service contract: create, read, update and delete keyed by int id, an enabled toggle, Copy
 * from an existing id returning an int, and standard-field retrieval.
 */
using System.Collections.Generic;
using CncModels.Dto.Brand;

namespace CncService.Interface;

/// <summary>
/// 品牌服务接口
/// </summary>
public interface IBrandService
{
    List<BrandListItem> GetList();
    BrandDetailResponse GetById(int id);
    int Create(CreateBrandRequest request);
    bool Update(int id, UpdateBrandRequest request);
    bool Delete(int id);
    bool ToggleEnabled(int id);
    int Copy(int id);
    List<StandardFieldResponse> GetStandardFields();
}
