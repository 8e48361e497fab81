using System.Collections.Generic;
using CncModels.Entity;
using CncRepository.Interface;

namespace CncRepository.Impl;

/// <summary>
/// 品牌仓储
/// </summary>
public class BrandRepository : RepositoryBase, IBrandRepository
{
    public BrandRepository(string connectionString) : base(connectionString)
    {
    }

    public List<Brand> GetAll()
    {
        return Query<Brand>("SELECT * FROM brand ORDER BY id");
    }

    public int GetFieldMappingCount(int brandId)
    {
        return QueryFirst<int>("SELECT COUNT(*) FROM brand_field_mapping WHERE brand_id = @brandId", new { brandId });
    }

    public Brand GetById(int id)
    {
        return QueryFirst<Brand>("SELECT * FROM brand WHERE id = @id", new { id });
    }

    public int Create(Brand brand)
    {
        return Insert<int>("INSERT INTO brand (brand_name, device_field, tags_path, is_enabled, created_at, updated_at)"
            + " VALUES (@BrandName, @DeviceField, @TagsPath, @IsEnabled, @CreatedAt, @UpdatedAt)", brand);
    }

    public bool Update(Brand brand)
    {
        return Execute("UPDATE brand SET brand_name = @BrandName, device_field = @DeviceField, tags_path = @TagsPath,"
            + " updated_at = @UpdatedAt WHERE id = @Id", brand) > 0;
    }

    /// <summary>
    /// 删除品牌及其字段映射
    /// </summary>
    public bool Delete(int id)
    {
        Execute("DELETE FROM brand_field_mapping WHERE brand_id = @id", new { id });
        return DeleteById("brand", id);
    }

    public bool ToggleEnabled(int id)
    {
        return ToggleById("brand", id);
    }
}
