namespace CncModels.Dto.Dashboard;

/// <summary>
/// 机床产量排行
/// </summary>
public class MachineRankResponse
{
    public int MachineId { get; set; }
    public string MachineName { get; set; }
    public decimal Quantity { get; set; }
}
