/*
 * Workshop service contract: keyword listing, create, read, update and delete by int id, enable
 * toggling and a per-workshop machine count; GetById returns the Workshop entity itself.
 */
using System.Collections.Generic;
using CncModels.Dto.Settings;
using CncModels.Entity;

namespace CncService.Interface;

/// <summary>
/// 车间服务接口
/// </summary>
public interface IWorkshopService
{
    List<WorkshopListItem> GetList(string keyword);
    Workshop GetById(int id);
    int Create(CreateWorkshopRequest request);
    bool Update(int id, UpdateWorkshopRequest request);
    bool Delete(int id);
    bool ToggleEnabled(int id);
    int GetMachineCount(int workshopId);
}
