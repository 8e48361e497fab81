using System.Collections.Generic;
using System.Linq;
using CncModels.Entity;
using CncRepository.Interface;

namespace CncRepository.Impl;

/// <summary>
/// 品牌字段映射仓储
/// </summary>
public class BrandFieldMappingRepository : RepositoryBase, IBrandFieldMappingRepository
{
    public BrandFieldMappingRepository(string connectionString) : base(connectionString)
    {
    }

    public List<BrandFieldMapping> GetByBrandId(int brandId)
    {
        return Query<BrandFieldMapping>("SELECT * FROM brand_field_mapping WHERE brand_id = @brandId ORDER BY id", new { brandId });
    }

    public int BatchCreate(int brandId, List<BrandFieldMapping> mappings)
    {
        return Execute("INSERT INTO brand_field_mapping (brand_id, standard_field, field_name, match_by, data_type, is_required, created_at)"
            + " VALUES (@brandId, @StandardField, @FieldName, @MatchBy, @DataType, @IsRequired, @CreatedAt)",
            mappings.Select(m => new { brandId, m.StandardField, m.FieldName, m.MatchBy, m.DataType, m.IsRequired, m.CreatedAt }));
    }
}
