using System;
using System.Collections.Generic;
using CncModels.Dto.Alert;
using CncModels.Dto.Dashboard;

namespace CncRepository.Interface;

/// <summary>
/// 看板仓储
/// </summary>
public interface IDashboardRepository
{
    DashboardSummaryResponse GetSummary();
    List<WorkshopProductionResponse> GetWorkshopProduction(DateTime start, DateTime end);
    List<MachineRankResponse> GetMachineRank(DateTime start, DateTime end, int top);
    List<WorkerRankResponse> GetWorkerRank(DateTime start, DateTime end, int top);
    List<object> GetProductionTrend(int days);
    List<object> GetMachineStatusDistribution();
    List<AlertListItem> GetRecentAlerts(int count);
}
