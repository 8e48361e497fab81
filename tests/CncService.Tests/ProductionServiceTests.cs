using System;
using System.Linq;
using CncModels.Dto.Production;
using Xunit;

namespace CncService.Tests;

public class ProductionServiceTests : ServiceTests
{
    [Fact]
    public void Production_ListsNewestFirst_SumsByDayRangeAndWorkshop()
    {
        SeedProduction();
        var page = ProductionService.GetList(new ProductionQuery { PageSize = 2 });
        Assert.Equal(5, page.Total);
        Assert.Equal(new[] { ("M3", null, 5m), ("M2", "K2", 20.5m) }, page.Items.Select(i => (i.MachineName, i.WorkerName, i.Quantity)));
        Assert.Equal(DateTime.Today, page.Items[0].ProductionDate);

        Assert.Equal(35, ProductionService.GetSummary(null, null).TotalQuantity);
        Assert.Equal(15, ProductionService.GetSummary(DateTime.Today, 1).TotalQuantity);
        Assert.Equal(42.5m, ProductionService.GetTotalByDateRange(DateTime.Today.AddDays(-1), DateTime.Today, null));
        Assert.Equal(22m, ProductionService.GetTotalByDateRange(DateTime.Today.AddDays(-1), DateTime.Today, 1));
    }

    [Fact]
    public void Production_AdjustRecordsHistoryNewestFirst()
    {
        var request = new ProductionAdjustRequest { TargetTable = "daily_production", TargetId = 7, FieldName = "quantity", NewValue = "12.5", Reason = "补录" };
        Assert.True(ProductionService.Adjust(request));
        request.NewValue = "13";
        ProductionService.Adjust(request);

        var history = ProductionService.GetAdjustmentHistory(7);
        Assert.Equal(new[] { ("-", "13.00"), ("-", "12.50") }, history.Select(h => (h.OldValue, h.NewValue)));
        Assert.Equal("补录", history[0].Reason);
        Assert.Empty(ProductionService.GetAdjustmentHistory(8));
    }

    [Fact]
    public void Production_RefusesNullQueryAndUnparsableValue()
    {
        AssertCode(40000, () => ProductionService.GetList(null));
        AssertCode(40000, () => ProductionService.Adjust(new ProductionAdjustRequest { TargetId = 7, NewValue = "abc" }));
        Assert.Empty(ProductionService.GetAdjustmentHistory(7));
    }
}
