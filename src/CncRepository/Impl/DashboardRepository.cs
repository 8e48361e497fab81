using System;
using System.Collections.Generic;
using System.Linq;
using CncModels.Dto.Alert;
using CncModels.Dto.Dashboard;
using CncRepository.Interface;

namespace CncRepository.Impl;

/// <summary>
/// 看板仓储
/// </summary>
public class DashboardRepository : RepositoryBase, IDashboardRepository
{
    private const string InRange = "d.production_date BETWEEN DATE(@start) AND DATE(@end)";

    public DashboardRepository(string connectionString) : base(connectionString)
    {
    }

    /// <summary>
    /// 启用机床数、其中在线数、今日产量、未解决告警数
    /// </summary>
    public DashboardSummaryResponse GetSummary()
    {
        return QueryFirst<DashboardSummaryResponse>("SELECT (SELECT COUNT(*) FROM machine WHERE is_enabled = 1) AS machine_count,"
            + " (SELECT COUNT(*) FROM machine WHERE is_enabled = 1 AND is_online = 1) AS online_count,"
            + " (SELECT COALESCE(SUM(quantity), 0) FROM daily_production WHERE production_date = CURDATE()) AS production_today,"
            + " (SELECT COUNT(*) FROM alert WHERE is_resolved = 0) AS alert_count");
    }

    public List<WorkshopProductionResponse> GetWorkshopProduction(DateTime start, DateTime end)
    {
        return Query<WorkshopProductionResponse>("SELECT w.id AS workshop_id, w.name AS workshop_name, COALESCE(SUM(d.quantity), 0) AS quantity"
            + $" FROM workshop w LEFT JOIN machine m ON m.workshop_id = w.id LEFT JOIN daily_production d ON d.machine_id = m.id AND {InRange}"
            + " GROUP BY w.id, w.name ORDER BY w.sort_order, w.id", new { start, end });
    }

    public List<MachineRankResponse> GetMachineRank(DateTime start, DateTime end, int top)
    {
        return Rank<MachineRankResponse>("machine", start, end, top);
    }

    public List<WorkerRankResponse> GetWorkerRank(DateTime start, DateTime end, int top)
    {
        return Rank<WorkerRankResponse>("worker", start, end, top);
    }

    /// <summary>
    /// 最近 days 天（含今天）每天的产量，从早到晚，无产量的日子为 0
    /// </summary>
    public List<object> GetProductionTrend(int days)
    {
        var start = DateTime.Today.AddDays(1 - days);
        var totals = Query<(DateTime Date, decimal Quantity)>("SELECT d.production_date, SUM(d.quantity) FROM daily_production d"
            + $" WHERE {InRange} GROUP BY d.production_date", new { start, end = DateTime.Today }).ToDictionary(t => t.Date, t => t.Quantity);
        return Enumerable.Range(0, days).Select(i => start.AddDays(i))
            .Select(day => (object)new { date = day.ToString("yyyy-MM-dd"), quantity = totals.GetValueOrDefault(day) }).ToList();
    }

    public List<object> GetMachineStatusDistribution()
    {
        var summary = GetSummary();
        return new List<object>
        {
            new { status = "online", count = summary.OnlineCount },
            new { status = "offline", count = summary.MachineCount - summary.OnlineCount }
        };
    }

    public List<AlertListItem> GetRecentAlerts(int count)
    {
        return Query<AlertListItem>($"SELECT {AlertRepository.ListColumns} {AlertRepository.ListFrom}"
            + $" ORDER BY {AlertRepository.NewestFirst} LIMIT @count", new { count });
    }

    /// <summary>
    /// 区间内产量最多的前 top 台机床或工人（table 为 machine 或 worker）
    /// </summary>
    private List<T> Rank<T>(string table, DateTime start, DateTime end, int top)
    {
        return Query<T>($"SELECT t.id AS {table}_id, t.name AS {table}_name, SUM(d.quantity) AS quantity FROM daily_production d"
            + $" JOIN {table} t ON t.id = d.{table}_id WHERE {InRange} GROUP BY t.id, t.name ORDER BY quantity DESC, t.id LIMIT @top",
            new { start, end, top });
    }
}
