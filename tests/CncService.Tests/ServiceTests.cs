using System;
using CncModels.Dto.Brand;
using CncModels.Dto.Machine;
using CncRepository.Impl;
using CncService.Impl;
using Dapper;
using MySqlConnector;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CncService.Tests;

/// <summary>
/// 测试基类：在数据库 cnc_test（由 db/setup.sh 重建）上，像调用方一样用仓储组装服务；每个测试前清空业务表
/// </summary>
public abstract class ServiceTests
{
    protected const string ConnectionString = "Server=localhost;Database=cnc_test;User ID=cnc;Password=cnc";

    protected static readonly WorkshopRepository Workshops = new WorkshopRepository(ConnectionString);
    protected static readonly BrandRepository Brands = new BrandRepository(ConnectionString);
    protected static readonly BrandFieldMappingRepository BrandMappings = new BrandFieldMappingRepository(ConnectionString);
    protected static readonly CollectAddressRepository Addresses = new CollectAddressRepository(ConnectionString);
    protected static readonly CollectRawRepository Raws = new CollectRawRepository(ConnectionString);
    protected static readonly MachineRepository Machines = new MachineRepository(ConnectionString);
    protected static readonly WorkerMachineRepository WorkerMachines = new WorkerMachineRepository(ConnectionString);
    protected static readonly WorkerRepository Workers = new WorkerRepository(ConnectionString);

    protected readonly WorkshopService WorkshopService = new WorkshopService(Workshops);
    protected readonly BrandService BrandService = new BrandService(Brands, BrandMappings, Addresses);
    protected readonly CollectAddressService AddressService = new CollectAddressService(Addresses, Machines, Brands, Workshops, Raws);
    protected readonly CollectDataService CollectDataService = new CollectDataService(Raws);
    protected readonly MachineService MachineService = new MachineService(Machines, Addresses, WorkerMachines, Brands);
    protected readonly WorkerService WorkerService = new WorkerService(Workers, WorkerMachines, Machines);

    protected ServiceTests()
    {
        Sql("DELETE FROM workshop; DELETE FROM brand; DELETE FROM brand_field_mapping; DELETE FROM collect_address;"
            + " DELETE FROM machine; DELETE FROM worker; DELETE FROM worker_machine; DELETE FROM collect_raw;"
            + " DELETE FROM collector_heartbeat; DELETE FROM daily_production; DELETE FROM production_adjustment;"
            + " DELETE FROM alert; DELETE FROM screen_filter; DELETE FROM system_log");
    }

    protected static void Sql(string sql, object param = null)
    {
        using var connection = new MySqlConnection(ConnectionString);
        connection.Execute(sql, param);
    }

    protected static void AssertCode(int code, Action action)
    {
        Assert.Equal(code, Assert.Throws<BusinessException>(action).Code);
    }

    protected int NewBrand(string name)
    {
        return BrandService.Create(new CreateBrandRequest { BrandName = name });
    }

    protected int NewMachine(string deviceCode, int workshopId = 0, int addressId = 0)
    {
        return MachineService.Create(new CreateMachineRequest
        {
            DeviceCode = deviceCode,
            Name = deviceCode,
            WorkshopId = workshopId,
            CollectAddressId = addressId,
            IpAddress = "127.0.0.1"
        });
    }
}
