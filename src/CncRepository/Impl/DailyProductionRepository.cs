using System;
using CncModels.Dto;
using CncModels.Dto.Production;
using CncRepository.Interface;

namespace CncRepository.Impl;

/// <summary>
/// 每日产量仓储
/// </summary>
public class DailyProductionRepository : RepositoryBase, IDailyProductionRepository
{
    public DailyProductionRepository(string connectionString) : base(connectionString)
    {
    }

    public PagedResult<DailyProductionListItem> GetList(ProductionQuery query)
    {
        return QueryPage<DailyProductionListItem>("d.id, d.production_date, m.name AS machine_name, w.name AS worker_name, d.quantity",
            "FROM daily_production d LEFT JOIN machine m ON m.id = d.machine_id LEFT JOIN worker w ON w.id = d.worker_id",
            "d.production_date DESC, d.id DESC", query);
    }

    /// <summary>
    /// 起止日期（含）内的产量合计；workshopId 有值时只算该车间的机床
    /// </summary>
    public decimal GetTotalByDateRange(DateTime startDate, DateTime endDate, int? workshopId)
    {
        return QueryFirst<decimal>("SELECT COALESCE(SUM(d.quantity), 0) FROM daily_production d LEFT JOIN machine m ON m.id = d.machine_id"
            + " WHERE d.production_date BETWEEN DATE(@startDate) AND DATE(@endDate) AND (@workshopId IS NULL OR m.workshop_id = @workshopId)",
            new { startDate, endDate, workshopId });
    }
}
