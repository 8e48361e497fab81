using System;
using CncModels.Dto;
using CncModels.Dto.Production;

namespace CncRepository.Interface;

/// <summary>
/// 每日产量仓储
/// </summary>
public interface IDailyProductionRepository
{
    PagedResult<DailyProductionListItem> GetList(ProductionQuery query);
    decimal GetTotalByDateRange(DateTime startDate, DateTime endDate, int? workshopId);
}
