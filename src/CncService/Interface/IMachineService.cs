/*
 * Machine service contract: paged list, plus create, read, update and delete keyed by int id with
 * an enabled toggle, and per-machine status, today's production, production trend and collect
 * records.
 */
using System.Collections.Generic;
using CncModels.Dto;
using CncModels.Dto.Machine;

namespace CncService.Interface;

/// <summary>
/// 机床服务接口
/// </summary>
public interface IMachineService
{
    PagedResult<MachineListItem> GetList(MachineQuery query);
    MachineDetailResponse GetById(int id);
    int Create(CreateMachineRequest request);
    bool Update(int id, UpdateMachineRequest request);
    bool Delete(int id);
    bool ToggleEnabled(int id);
    MachineStatusResponse GetStatus(int id);
    List<MachineTodayProdItem> GetTodayProduction(int id);
    List<MachineTrendItem> GetProductionTrend(int id);
    List<MachineCollectRecordItem> GetCollectRecords(int id);
}
