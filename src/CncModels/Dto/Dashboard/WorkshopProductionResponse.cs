namespace CncModels.Dto.Dashboard;

/// <summary>
/// 车间产量
/// </summary>
public class WorkshopProductionResponse
{
    public int WorkshopId { get; set; }
    public string WorkshopName { get; set; }
    public decimal Quantity { get; set; }
}
