using System.Linq;
using CncModels.Dto.CollectAddress;
using CncModels.Dto.Settings;
using Xunit;

namespace CncService.Tests;

public class CollectAddressServiceTests : ServiceTests
{
    private int NewAddress(string name, int brandId)
    {
        return AddressService.Create(new CreateCollectAddressRequest { Name = name, Url = "http://127.0.0.1/" + name, BrandId = brandId, CollectInterval = 5 });
    }

    [Fact]
    public void Address_CreateUpdateToggleDelete_ListsByBrand()
    {
        var brand = NewBrand("Fanuc");
        var id = NewAddress("A1", brand);
        NewAddress("A2", NewBrand("Siemens"));
        Assert.True(AddressService.Update(id, new UpdateCollectAddressRequest { Name = "A3" }));
        Assert.True(AddressService.ToggleEnabled(id));

        var item = Assert.Single(AddressService.GetList(new CollectAddressQuery { BrandId = brand }).Items);
        Assert.Equal(("A3", "Fanuc", 5, false), (item.Name, item.BrandName, item.CollectInterval, item.IsEnabled));
        Assert.Equal(2, AddressService.GetList(new CollectAddressQuery()).Total);
        var detail = AddressService.GetById(id);
        Assert.Equal(("http://127.0.0.1/A1", "Fanuc"), (detail.Url, detail.BrandName));
        Assert.True(AddressService.Delete(id));
        Assert.Equal(1, AddressService.GetList(new CollectAddressQuery()).Total);
    }

    [Fact]
    public void Address_GivesItsMachinesRecordsAndRawJson()
    {
        var id = NewAddress("A1", NewBrand("Fanuc"));
        NewMachine("M1", WorkshopService.Create(new CreateWorkshopRequest { Name = "一车间" }), id);
        Sql("UPDATE machine SET is_online = 1, last_program_name = 'O100'");
        Sql("INSERT INTO collect_raw (collect_address_id, request_time, response_duration, is_success, raw_json)"
            + " VALUES (@id, '2026-01-01 08:00:00', 120, 1, '[1]'), (@id, '2026-01-01 09:00:00', NULL, 0, '[2]')", new { id });

        var machine = Assert.Single(AddressService.GetMachines(id));
        Assert.Equal(("M1", "一车间", true, "O100"), (machine.MachineName, machine.WorkshopName, machine.IsOnline, machine.ProgramName));
        var records = AddressService.GetCollectRecords(id);
        Assert.Equal(new[] { "2026-01-01 09:00:00", "2026-01-01 08:00:00" }, records.Select(r => r.RequestTime));
        Assert.Equal((0, false, 120, true), (records[0].Duration, records[0].IsSuccess, records[1].Duration, records[1].IsSuccess));
        Assert.Equal("[2]", AddressService.GetRawJson(id).RawJson);
        Assert.Equal("[1]", AddressService.GetRawJson(id, "2026-01-01 08:00:00").RawJson);
    }

    [Fact]
    public void Address_RefusesUnknownBrand_KeepsAddressWithMachines()
    {
        var id = NewAddress("A1", NewBrand("Fanuc"));
        NewMachine("M1", 0, id);
        AssertCode(40002, () => NewAddress("A2", id + 1000));
        Assert.False(AddressService.Delete(id));
        AssertCode(40002, () => AddressService.GetById(id + 1000));
    }

    [Fact]
    public void CollectData_PagesRawRecordsNewestFirst_GivesLatest_RefusesBadIdOrPage()
    {
        Sql("INSERT INTO collect_raw (collect_address_id, request_time, is_success, raw_json) VALUES"
            + " (1, '2026-01-01 08:00:00', 1, '[1]'), (1, '2026-01-01 09:00:00', 1, '[2]'), (1, '2026-01-01 10:00:00', 1, '[3]'),"
            + " (2, '2026-01-01 11:00:00', 1, '[4]')");
        var page = CollectDataService.GetRawByAddress(1, 2, 2);
        Assert.Equal(3, page.Total);
        Assert.Equal("[1]", Assert.Single(page.Items).RawJson);
        Assert.Equal("[3]", CollectDataService.GetLatestRaw(1).RawJson);
        AssertCode(40000, () => CollectDataService.GetRawByAddress(0, 1, 10));
        AssertCode(40000, () => CollectDataService.GetRawByAddress(1, 0, 10));
        AssertCode(40000, () => CollectDataService.GetLatestRaw(0));
    }
}
