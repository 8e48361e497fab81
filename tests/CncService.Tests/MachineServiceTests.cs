using CncModels.Dto.Machine;
using CncModels.Dto.Settings;
using Xunit;

namespace CncService.Tests;

public class MachineServiceTests : ServiceTests
{
    [Fact]
    public void Machine_CreateUpdateToggleStatusDelete()
    {
        var workshop = WorkshopService.Create(new CreateWorkshopRequest { Name = "一车间" });
        var brand = NewBrand("Fanuc");
        var id = MachineService.Create(new CreateMachineRequest { DeviceCode = "M1", Name = "车床1", IpAddress = "127.0.0.1" });
        Assert.True(MachineService.Update(id, new UpdateMachineRequest { Name = "车床2", WorkshopId = workshop, BrandId = brand }));
        Assert.True(MachineService.ToggleEnabled(id));
        Sql("UPDATE machine SET is_online = 1, last_program_name = 'O100'");

        var item = Assert.Single(MachineService.GetList(new MachineQuery()).Items);
        Assert.Equal(("M1", "车床2", "一车间", "Fanuc", false, true), (item.DeviceCode, item.Name, item.WorkshopName, item.BrandName, item.IsEnabled, item.IsOnline));
        var detail = MachineService.GetById(id);
        Assert.Equal((workshop, brand, "127.0.0.1", null), (detail.WorkshopId, detail.BrandId, detail.IpAddress, detail.WorkerNames));
        var status = MachineService.GetStatus(id);
        Assert.Equal((true, "O100"), (status.IsOnline, status.ProgramName));
        Assert.Empty(MachineService.GetTodayProduction(id));
        Assert.Empty(MachineService.GetProductionTrend(id));
        Assert.Empty(MachineService.GetCollectRecords(id));

        WorkerMachines.Create(1, id);
        Assert.True(MachineService.Delete(id));
        Assert.Null(WorkerMachines.GetByMachineId(id));
        Assert.Equal(0, MachineService.GetList(new MachineQuery()).Total);
    }

    [Fact]
    public void Machine_RefusesTakenDeviceCode_AndBadIds()
    {
        var id = NewMachine("M1");
        AssertCode(40003, () => NewMachine("M1"));
        AssertCode(40000, () => NewMachine(" "));
        AssertCode(40000, () => MachineService.GetStatus(0));
        AssertCode(40002, () => MachineService.GetById(id + 1000));
    }
}
