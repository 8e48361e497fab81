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
    protected readonly ProductionService ProductionService = new ProductionService(new DailyProductionRepository(ConnectionString),
        new ProductionSegmentRepository(ConnectionString), new ProductionAdjustmentRepository(ConnectionString));
    protected readonly AlertService AlertService = new AlertService(new AlertRepository(ConnectionString));
    protected readonly DashboardService DashboardService = new DashboardService(new DashboardRepository(ConnectionString),
        new CollectorHeartbeatRepository(ConnectionString));
    protected readonly ScreenService ScreenService = new ScreenService(new ScreenConfigRepository(ConnectionString),
        new ScreenFilterRepository(ConnectionString), Workshops);
    protected readonly SystemLogService SystemLogService = new SystemLogService(new SystemLogRepository(ConnectionString));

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

    /// <summary>
    /// 车间 1、2、3（3 无机床），机床 1、3 在车间 1、2 在车间 2（1、2 在线），工人 1、2；
    /// 今天 10 + 20.5 + 5（机床 3 无工人），昨天 7，10 天前 100
    /// </summary>
    protected static void SeedProduction()
    {
        Sql("INSERT INTO workshop (id, name, sort_order, created_at, updated_at) VALUES"
            + " (1, 'W1', 1, NOW(), NOW()), (2, 'W2', 2, NOW(), NOW()), (3, 'W3', 3, NOW(), NOW());"
            + " INSERT INTO machine (id, device_code, name, workshop_id, is_online, created_at, updated_at) VALUES"
            + " (1, 'M1', 'M1', 1, 1, NOW(), NOW()), (2, 'M2', 'M2', 2, 1, NOW(), NOW()), (3, 'M3', 'M3', 1, 0, NOW(), NOW());"
            + " INSERT INTO worker (id, code, name, created_at, updated_at) VALUES (1, 'K1', 'K1', NOW(), NOW()), (2, 'K2', 'K2', NOW(), NOW());"
            + " INSERT INTO daily_production (production_date, machine_id, worker_id, quantity) VALUES (CURDATE(), 1, 1, 10),"
            + " (CURDATE(), 2, 2, 20.5), (CURDATE(), 3, NULL, 5), (CURDATE() - INTERVAL 1 DAY, 1, 1, 7), (CURDATE() - INTERVAL 10 DAY, 2, 2, 100)");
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
