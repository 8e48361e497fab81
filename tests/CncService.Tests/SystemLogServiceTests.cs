using System.Linq;
using CncModels.Dto.Log;
using Xunit;

namespace CncService.Tests;

public class SystemLogServiceTests : ServiceTests
{
    [Fact]
    public void SystemLog_ListsNewestFirstPaged()
    {
        Sql("INSERT INTO system_log (level, message, created_at) VALUES ('INFO', 'start', NOW() - INTERVAL 2 MINUTE),"
            + " ('WARN', 'slow', NOW() - INTERVAL 1 MINUTE), ('ERROR', 'stop', NOW())");
        var page = SystemLogService.GetList(new SystemLogQuery { Page = 2, PageSize = 2 });
        Assert.Equal(3, page.Total);
        Assert.Equal(("INFO", "start"), (Assert.Single(page.Items).Level, page.Items[0].Message));
        Assert.Equal(new[] { "stop", "slow" }, SystemLogService.GetList(new SystemLogQuery { PageSize = 2 }).Items.Select(l => l.Message));
        AssertCode(40000, () => SystemLogService.GetList(null));
    }
}
