using CncModels.Dto;
using CncModels.Entity;
using CncRepository.Interface;

namespace CncRepository.Impl;

/// <summary>
/// 采集原始数据仓储
/// </summary>
public class CollectRawRepository : RepositoryBase, ICollectRawRepository
{
    public CollectRawRepository(string connectionString) : base(connectionString)
    {
    }

    public PagedResult<CollectRaw> GetByAddressId(int addressId, int page, int pageSize)
    {
        return QueryPage<CollectRaw>("*", "FROM collect_raw WHERE collect_address_id = @addressId", "request_time DESC, id DESC",
            new PageQuery { Page = page, PageSize = pageSize }, new { addressId });
    }

    public CollectRaw GetLatestByAddressId(int addressId)
    {
        return QueryFirst<CollectRaw>("SELECT * FROM collect_raw WHERE collect_address_id = @addressId"
            + " ORDER BY request_time DESC, id DESC LIMIT 1", new { addressId });
    }
}
