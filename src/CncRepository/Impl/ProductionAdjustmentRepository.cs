using System.Collections.Generic;
using CncModels.Entity;
using CncRepository.Interface;

namespace CncRepository.Impl;

/// <summary>
/// 产量调整仓储
/// </summary>
public class ProductionAdjustmentRepository : RepositoryBase, IProductionAdjustmentRepository
{
    public ProductionAdjustmentRepository(string connectionString) : base(connectionString)
    {
    }

    public long Create(ProductionAdjustment adjustment)
    {
        return Insert<long>("INSERT INTO production_adjustment (target_table, target_id, field_name, old_value, new_value, reason, operator_ip,"
            + " created_at) VALUES (@TargetTable, @TargetId, @FieldName, @OldValue, @NewValue, @Reason, @OperatorIp, @CreatedAt)", adjustment);
    }

    public List<ProductionAdjustment> GetByTargetId(int targetId)
    {
        return Query<ProductionAdjustment>("SELECT * FROM production_adjustment WHERE target_id = @targetId ORDER BY created_at DESC, id DESC",
            new { targetId });
    }
}
