using CncRepository.Interface;

namespace CncRepository.Impl;

/// <summary>
/// 生产分段仓储（服务层未调用任何成员）
/// </summary>
public class ProductionSegmentRepository : RepositoryBase, IProductionSegmentRepository
{
    public ProductionSegmentRepository(string connectionString) : base(connectionString)
    {
    }
}
