using System.Collections.Generic;
using System.Linq;
using CncModels.Dto.Alert;
using Xunit;

namespace CncService.Tests;

public class AlertServiceTests : ServiceTests
{
    [Fact]
    public void Alert_ListsNewestFirst_ResolvesOneAndBatch_CountsStatistics()
    {
        var machine = NewMachine("M1");
        Sql("INSERT INTO alert (id, machine_id, message, created_at) VALUES (1, @machine, 'old', NOW() - INTERVAL 2 DAY),"
            + " (2, @machine, 'first', NOW() - INTERVAL 1 MINUTE), (3, @machine, 'second', NOW())", new { machine });

        var page = AlertService.GetList(new AlertQuery { PageSize = 2 });
        Assert.Equal(3, page.Total);
        Assert.Equal(new[] { "second", "first" }, page.Items.Select(a => a.Message));
        Assert.Equal(("M1", false), (page.Items[0].MachineName, page.Items[0].IsResolved));

        Assert.True(AlertService.Resolve(2));
        Assert.False(AlertService.Resolve(2));
        var statistics = AlertService.GetStatistics();
        Assert.Equal((3, 2, 2), (statistics.Total, statistics.Unresolved, statistics.Today));
        Assert.Equal(2, AlertService.BatchResolve(new List<long> { 1, 2, 3 }));
        Assert.Equal(0, AlertService.GetStatistics().Unresolved);
    }

    [Fact]
    public void Alert_RefusesNullQueryIdZeroAndEmptyList()
    {
        AssertCode(40000, () => AlertService.GetList(null));
        AssertCode(40000, () => AlertService.Resolve(0));
        AssertCode(40000, () => AlertService.BatchResolve(new List<long>()));
    }
}
