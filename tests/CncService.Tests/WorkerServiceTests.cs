using System;
using System.Linq;
using CncModels.Dto.Worker;
using Xunit;

namespace CncService.Tests;

public class WorkerServiceTests : ServiceTests
{
    [Fact]
    public void Worker_CreateUpdateToggleDelete_ListsMachineCounts()
    {
        var id = WorkerService.Create(new CreateWorkerRequest { Code = "W1", Name = "张三" });
        WorkerService.Create(new CreateWorkerRequest { Code = "W2", Name = "李四" });
        WorkerService.BindMachine(id, NewMachine("M1"));
        WorkerService.BindMachine(id, NewMachine("M2"));
        Assert.True(WorkerService.Update(id, new UpdateWorkerRequest { Name = "张三丰" }));
        Assert.True(WorkerService.ToggleEnabled(id));

        var list = WorkerService.GetList(new WorkerQuery { PageSize = 1 });
        Assert.Equal(2, list.Total);
        var item = Assert.Single(list.Items);
        Assert.Equal(("W1", "张三丰", false, 2), (item.Code, item.Name, item.IsEnabled, item.MachineCount));
        var detail = WorkerService.GetById(id);
        Assert.Equal((2, "M1, M2"), (detail.MachineCount, detail.MachineNames));

        Assert.True(WorkerService.Delete(id));
        Assert.Empty(WorkerMachines.GetByWorkerId(id));
        Assert.Equal(1, WorkerService.GetList(new WorkerQuery()).Total);
    }

    [Fact]
    public void Worker_BindUnbind_ListsMachinesAndAvailableOnes()
    {
        var id = WorkerService.Create(new CreateWorkerRequest { Code = "W1", Name = "张三" });
        var bound = NewMachine("M1");
        var free = NewMachine("M2");
        var offline = NewMachine("M3");
        var disabled = NewMachine("M4");
        MachineService.ToggleEnabled(disabled);
        Sql("UPDATE machine SET is_online = 1, last_program_name = 'O100' WHERE id <> @offline", new { offline });

        Assert.True(WorkerService.BindMachine(id, bound));
        var machine = Assert.Single(WorkerService.GetMachines(id));
        Assert.Equal((bound, "M1", true, "O100"), (machine.MachineId, machine.MachineName, machine.IsOnline, machine.ProgramName));
        Assert.Equal("张三", MachineService.GetById(bound).WorkerNames);
        Assert.Equal(free, Assert.Single(WorkerService.GetAvailableMachines()).Id);

        Assert.True(WorkerService.UnbindMachine(id, bound));
        Assert.Empty(WorkerService.GetMachines(id));
        Assert.Equal(new[] { bound, free }, WorkerService.GetAvailableMachines().Select(m => m.Id));
    }

    [Fact]
    public void Worker_TodayIsEmpty_TrendIsSevenZeroDaysOldestFirst()
    {
        Assert.Empty(WorkerService.GetTodayProduction(1));
        var trend = WorkerService.GetProductionTrend(1);
        Assert.Equal(Enumerable.Range(0, 7).Select(i => DateTime.Today.AddDays(i - 6).ToString("yyyy-MM-dd")), trend.Select(t => t.Date));
        Assert.All(trend, t => Assert.Equal(0, t.Quantity));
    }

    [Fact]
    public void Worker_RefusesTakenOrBlankCode_BoundMachine_AndBadIds()
    {
        var id = WorkerService.Create(new CreateWorkerRequest { Code = "W1", Name = "张三" });
        var machine = NewMachine("M1");
        WorkerService.BindMachine(id, machine);
        AssertCode(40003, () => WorkerService.Create(new CreateWorkerRequest { Code = "W1" }));
        AssertCode(40000, () => WorkerService.Create(new CreateWorkerRequest { Code = "" }));
        AssertCode(40003, () => WorkerService.BindMachine(id + 1, machine));
        AssertCode(40000, () => WorkerService.BindMachine(id, 0));
        AssertCode(40000, () => WorkerService.GetById(0));
        AssertCode(40002, () => WorkerService.Update(id + 1000, new UpdateWorkerRequest { Name = "李四" }));
    }
}
