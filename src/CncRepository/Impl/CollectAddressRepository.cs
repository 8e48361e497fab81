using CncModels.Dto;
using CncModels.Dto.CollectAddress;
using CncModels.Entity;
using CncRepository.Interface;

namespace CncRepository.Impl;

/// <summary>
/// 采集地址仓储
/// </summary>
public class CollectAddressRepository : RepositoryBase, ICollectAddressRepository
{
    public CollectAddressRepository(string connectionString) : base(connectionString)
    {
    }

    public PagedResult<CollectAddressListItem> GetList(CollectAddressQuery query)
    {
        return QueryPage<CollectAddressListItem>("a.*, b.brand_name",
            "FROM collect_address a LEFT JOIN brand b ON b.id = a.brand_id WHERE @BrandId IS NULL OR a.brand_id = @BrandId",
            "a.id", query, new { query.BrandId });
    }

    public CollectAddress GetById(int id)
    {
        return QueryFirst<CollectAddress>("SELECT * FROM collect_address WHERE id = @id", new { id });
    }

    public int Create(CollectAddress address)
    {
        return Insert<int>("INSERT INTO collect_address (name, url, brand_id, collect_interval, is_enabled, created_at, updated_at)"
            + " VALUES (@Name, @Url, @BrandId, @CollectInterval, @IsEnabled, @CreatedAt, @UpdatedAt)", address);
    }

    public bool Update(CollectAddress address)
    {
        return Execute("UPDATE collect_address SET name = @Name, url = @Url, brand_id = @BrandId, collect_interval = @CollectInterval,"
            + " updated_at = @UpdatedAt WHERE id = @Id", address) > 0;
    }

    public bool Delete(int id)
    {
        return DeleteById("collect_address", id);
    }

    public bool ToggleEnabled(int id)
    {
        return ToggleById("collect_address", id);
    }

    public int GetMachineCount(int id)
    {
        return QueryFirst<int>("SELECT COUNT(*) FROM machine WHERE collect_address_id = @id", new { id });
    }
}
