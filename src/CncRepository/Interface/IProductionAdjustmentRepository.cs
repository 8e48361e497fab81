using System.Collections.Generic;
using CncModels.Entity;

namespace CncRepository.Interface;

/// <summary>
/// 产量调整仓储
/// </summary>
public interface IProductionAdjustmentRepository
{
    long Create(ProductionAdjustment adjustment);
    List<ProductionAdjustment> GetByTargetId(int targetId);
}
