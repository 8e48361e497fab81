namespace CncModels.Dto.Machine;

/// <summary>
/// 新增机床请求
/// </summary>
public class CreateMachineRequest : UpdateMachineRequest
{
    public string DeviceCode { get; set; }
}
