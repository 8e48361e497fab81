namespace CncRepository.Interface;

/// <summary>
/// 生产分段仓储
/// </summary>
public interface IProductionSegmentRepository
{
}
