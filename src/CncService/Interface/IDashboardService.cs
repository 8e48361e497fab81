using System;
using System.Collections.Generic;
using CncModels.Dto.Alert;
using CncModels.Dto.Dashboard;

namespace CncService.Interface;

/// <summary>
/// 数据看板服务接口
/// </summary>
public interface IDashboardService
{
    /// <summary>
    /// 获取统计数据
    /// </summary>
    DashboardSummaryResponse GetSummary();

    /// <summary>
    /// 获取车间产量分布
    /// </summary>
    List<WorkshopProductionResponse> GetWorkshopProduction(DateTime? startDate, DateTime? endDate);

    /// <summary>
    /// 获取机床产量排行
    /// </summary>
    List<MachineRankResponse> GetMachineRank(DateTime? startDate, DateTime? endDate, int top = 10);

    /// <summary>
    /// 获取工人产量排行
    /// </summary>
    List<WorkerRankResponse> GetWorkerRank(DateTime? startDate, DateTime? endDate, int top = 10);

    /// <summary>
    /// 获取近7天产量趋势
    /// </summary>
    object GetProductionTrend(int days = 7);

    /// <summary>
    /// 获取机床状态分布
    /// </summary>
    object GetMachineStatusDistribution();

    /// <summary>
    /// 获取最近告警列表
    /// </summary>
    List<AlertListItem> GetRecentAlerts(int count = 5);

    /// <summary>
    /// 获取采集组状态
    /// </summary>
    object GetCollectorStatus();
}
