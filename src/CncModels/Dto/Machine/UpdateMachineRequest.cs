namespace CncModels.Dto.Machine;

/// <summary>
/// 修改机床请求
/// </summary>
public class UpdateMachineRequest
{
    public string Name { get; set; }
    public int WorkshopId { get; set; }
    public int CollectAddressId { get; set; }
    public int BrandId { get; set; }
    public string IpAddress { get; set; }
}
