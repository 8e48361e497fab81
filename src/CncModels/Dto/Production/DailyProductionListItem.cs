using System;

namespace CncModels.Dto.Production;

/// <summary>
/// 每日产量列表项
/// </summary>
public class DailyProductionListItem
{
    public int Id { get; set; }
    public DateTime ProductionDate { get; set; }
    public string MachineName { get; set; }
    public string WorkerName { get; set; }
    public decimal Quantity { get; set; }
}
