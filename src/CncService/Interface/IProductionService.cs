using System;
using System.Collections.Generic;
using CncModels.Dto;
using CncModels.Dto.Production;

namespace CncService.Interface;

/// <summary>
/// 生产服务接口
/// </summary>
public interface IProductionService
{
    /// <summary>
    /// 获取每日记录列表
    /// </summary>
    PagedResult<DailyProductionListItem> GetList(ProductionQuery query);

    /// <summary>
    /// 获取每日汇总
    /// </summary>
    DailySummaryResponse GetSummary(DateTime? date, int? workshopId);

    /// <summary>
    /// 按日期范围获取产量总计
    /// </summary>
    decimal GetTotalByDateRange(DateTime startDate, DateTime endDate, int? workshopId);

    /// <summary>
    /// 调整产量
    /// </summary>
    bool Adjust(ProductionAdjustRequest request);

    /// <summary>
    /// 获取调整历史
    /// </summary>
    List<AdjustmentHistoryItem> GetAdjustmentHistory(int recordId);
}
