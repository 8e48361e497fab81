using System;
using System.Linq;
using System.Text.Json;
using Xunit;

namespace CncService.Tests;

public class DashboardServiceTests : ServiceTests
{
    [Fact]
    public void Dashboard_SummarisesProductionMachinesAndAlerts()
    {
        SeedProduction();
        Sql("INSERT INTO alert (machine_id, message, is_resolved, created_at) VALUES (1, 'a', 1, NOW() - INTERVAL 1 HOUR),"
            + " (2, 'b', 0, NOW() - INTERVAL 1 MINUTE), (3, 'c', 0, NOW())");

        var summary = DashboardService.GetSummary();
        Assert.Equal((3, 2, 35.5m, 2), (summary.MachineCount, summary.OnlineCount, summary.ProductionToday, summary.AlertCount));
        Assert.Equal(new[] { ("W1", 15m), ("W2", 20.5m), ("W3", 0m) },
            DashboardService.GetWorkshopProduction(null, null).Select(w => (w.WorkshopName, w.Quantity)));
        Assert.Equal(new[] { ("M2", 20.5m), ("M1", 17m) },
            DashboardService.GetMachineRank(DateTime.Today.AddDays(-1), null, 2).Select(m => (m.MachineName, m.Quantity)));
        Assert.Equal(new[] { "K2", "K1" }, DashboardService.GetWorkerRank(null, null).Select(w => w.WorkerName));
        Assert.Equal("[{\"status\":\"online\",\"count\":2},{\"status\":\"offline\",\"count\":1}]",
            JsonSerializer.Serialize(DashboardService.GetMachineStatusDistribution()));
        Assert.Equal(new[] { "c", "b" }, DashboardService.GetRecentAlerts(2).Select(a => a.Message));
    }

    [Fact]
    public void Dashboard_TrendGivesEveryDayOldestFirstWithZeros()
    {
        SeedProduction();
        var days = Enumerable.Range(0, 3).Select(i => DateTime.Today.AddDays(i - 2).ToString("yyyy-MM-dd")).ToArray();
        Assert.Equal($"[{{\"date\":\"{days[0]}\",\"quantity\":0}},{{\"date\":\"{days[1]}\",\"quantity\":7.00}},{{\"date\":\"{days[2]}\",\"quantity\":35.50}}]",
            JsonSerializer.Serialize(DashboardService.GetProductionTrend(3)));
    }

    [Fact]
    public void Dashboard_CollectorIsOnlineOnlyWithHeartbeatUnderFiveMinutes()
    {
        Assert.False(IsCollectorOnline());
        Sql("INSERT INTO collector_heartbeat (collector_name, last_collect_time) VALUES ('collector-service', NOW() - INTERVAL 6 MINUTE)");
        Assert.False(IsCollectorOnline());
        Sql("UPDATE collector_heartbeat SET last_collect_time = NOW() - INTERVAL 1 MINUTE");
        Assert.True(IsCollectorOnline());
    }

    private bool IsCollectorOnline()
    {
        return JsonSerializer.SerializeToElement(DashboardService.GetCollectorStatus()).GetProperty("isOnline").GetBoolean();
    }
}
