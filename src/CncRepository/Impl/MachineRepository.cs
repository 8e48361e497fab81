using System.Collections.Generic;
using CncModels.Dto;
using CncModels.Dto.Machine;
using CncModels.Entity;
using CncRepository.Interface;

namespace CncRepository.Impl;

/// <summary>
/// 机床仓储
/// </summary>
public class MachineRepository : RepositoryBase, IMachineRepository
{
    private const string ListColumns = "m.id, m.device_code, m.name, w.name AS workshop_name, b.brand_name, m.is_enabled, m.is_online";
    private const string ListFrom = "FROM machine m LEFT JOIN workshop w ON w.id = m.workshop_id LEFT JOIN brand b ON b.id = m.brand_id";

    public MachineRepository(string connectionString) : base(connectionString)
    {
    }

    public PagedResult<MachineListItem> GetList(MachineQuery query)
    {
        return QueryPage<MachineListItem>(ListColumns, ListFrom, "m.id", query);
    }

    /// <summary>
    /// 机床详情，WorkerNames 为绑定工人的姓名，以 ", " 连接
    /// </summary>
    public MachineDetailResponse GetDetailById(int id)
    {
        return QueryFirst<MachineDetailResponse>($"SELECT {ListColumns}, m.workshop_id, m.collect_address_id, m.brand_id, m.ip_address,"
            + " (SELECT GROUP_CONCAT(k.name ORDER BY k.id SEPARATOR ', ') FROM worker_machine wm JOIN worker k ON k.id = wm.worker_id"
            + $" WHERE wm.machine_id = m.id) AS worker_names {ListFrom} WHERE m.id = @id", new { id });
    }

    public Machine GetById(int id)
    {
        return QueryFirst<Machine>("SELECT * FROM machine WHERE id = @id", new { id });
    }

    public Machine GetByDeviceCode(string deviceCode)
    {
        return QueryFirst<Machine>("SELECT * FROM machine WHERE device_code = @deviceCode", new { deviceCode });
    }

    public int Create(Machine machine)
    {
        return Insert<int>("INSERT INTO machine (device_code, name, workshop_id, collect_address_id, brand_id, ip_address, is_enabled,"
            + " is_online, last_program_name, created_at, updated_at) VALUES (@DeviceCode, @Name, @WorkshopId, @CollectAddressId,"
            + " @BrandId, @IpAddress, @IsEnabled, @IsOnline, @LastProgramName, @CreatedAt, @UpdatedAt)", machine);
    }

    public bool Update(Machine machine)
    {
        return Execute("UPDATE machine SET name = @Name, workshop_id = @WorkshopId, collect_address_id = @CollectAddressId,"
            + " brand_id = @BrandId, ip_address = @IpAddress, updated_at = @UpdatedAt WHERE id = @Id", machine) > 0;
    }

    public bool Delete(int id)
    {
        return DeleteById("machine", id);
    }

    public bool ToggleEnabled(int id)
    {
        return ToggleById("machine", id);
    }

    public List<Machine> GetEnabledByAddressId(int addressId)
    {
        return Query<Machine>("SELECT * FROM machine WHERE is_enabled = 1 AND collect_address_id = @addressId ORDER BY id", new { addressId });
    }

    public List<Machine> GetEnabledOnline()
    {
        return Query<Machine>("SELECT * FROM machine WHERE is_enabled = 1 AND is_online = 1 ORDER BY id");
    }
}
