using System.Linq;
using CncModels.Entity;
using Xunit;

namespace CncService.Tests;

public class ScreenServiceTests : ServiceTests
{
    [Fact]
    public void Screen_SummaryIsZero_ConfigUpdateIsReadBack()
    {
        var summary = ScreenService.GetSummary();
        Assert.Equal((0, 0m, 0, 0), (summary.MachineCount, summary.ProductionToday, summary.AlertCount, summary.OnlineCount));
        var config = Assert.Single(ScreenService.GetConfigs());
        Assert.Equal("workshop", config.ScreenKey);
        config.RefreshInterval = 60;
        Assert.True(ScreenService.UpdateConfig(config));
        Assert.Equal(60, Assert.Single(ScreenService.GetConfigs()).RefreshInterval);
    }

    [Fact]
    public void Screen_FiltersAreCreatedListedBySortOrderUpdatedAndDeleted()
    {
        var second = ScreenService.CreateFilter(new ScreenFilter { ScreenKey = "workshop", WorkshopId = 2, SortOrder = 2 });
        var first = ScreenService.CreateFilter(new ScreenFilter { ScreenKey = "workshop", WorkshopId = 1, SortOrder = 1 });
        ScreenService.CreateFilter(new ScreenFilter { ScreenKey = "other", WorkshopId = 3, SortOrder = 0 });
        Assert.Equal(new[] { first, second }, ScreenService.GetFilters("workshop").Select(f => f.Id));

        Assert.True(ScreenService.UpdateFilter(new ScreenFilter { Id = second, ScreenKey = "workshop", WorkshopId = 5, SortOrder = 0 }));
        Assert.Equal(new[] { 5, 1 }, ScreenService.GetFilters("workshop").Select(f => f.WorkshopId));
        Assert.True(ScreenService.DeleteFilter(first));
        Assert.False(ScreenService.DeleteFilter(first));
        Assert.Equal(second, Assert.Single(ScreenService.GetFilters("workshop")).Id);
    }

    [Fact]
    public void Screen_RefusesBlankKeyNullEntitiesAndFilterIdZero()
    {
        AssertCode(40000, () => ScreenService.GetFilters(" "));
        AssertCode(40000, () => ScreenService.UpdateConfig(null));
        AssertCode(40000, () => ScreenService.CreateFilter(null));
        AssertCode(40000, () => ScreenService.UpdateFilter(null));
        AssertCode(40000, () => ScreenService.DeleteFilter(0));
    }
}
