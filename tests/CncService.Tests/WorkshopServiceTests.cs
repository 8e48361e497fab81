using System.Linq;
using CncModels.Dto.Settings;
using Xunit;

namespace CncService.Tests;

public class WorkshopServiceTests : ServiceTests
{
    [Fact]
    public void Workshop_CreateUpdateToggleDelete_ListsBySortOrderWithMachineCounts()
    {
        var id = WorkshopService.Create(new CreateWorkshopRequest { Name = "一车间", SortOrder = 2 });
        var other = WorkshopService.Create(new CreateWorkshopRequest { Name = "二车间", SortOrder = 1 });
        NewMachine("M1", id);
        Assert.True(WorkshopService.Update(id, new UpdateWorkshopRequest { Name = "总装车间", SortOrder = 3 }));
        Assert.True(WorkshopService.ToggleEnabled(id));

        var list = WorkshopService.GetList(null);
        Assert.Equal(new[] { "二车间", "总装车间" }, list.Select(w => w.Name));
        Assert.Equal((1, false), (list[1].MachineCount, list[1].IsEnabled));
        Assert.Equal(3, WorkshopService.GetById(id).SortOrder);
        Assert.Equal(1, WorkshopService.GetMachineCount(id));
        Assert.True(WorkshopService.Delete(other));
        Assert.Equal(id, Assert.Single(WorkshopService.GetList("车间")).Id);
    }

    [Fact]
    public void Workshop_RefusesTakenNameInAnyCase_DeleteWithMachines_AndBadIds()
    {
        var id = WorkshopService.Create(new CreateWorkshopRequest { Name = "Line A" });
        NewMachine("M1", id);
        AssertCode(40003, () => WorkshopService.Create(new CreateWorkshopRequest { Name = "line a" }));
        AssertCode(40001, () => WorkshopService.Delete(id));
        AssertCode(40000, () => WorkshopService.GetById(0));
        AssertCode(40002, () => WorkshopService.Update(id + 1000, new UpdateWorkshopRequest { Name = "B" }));
    }
}
