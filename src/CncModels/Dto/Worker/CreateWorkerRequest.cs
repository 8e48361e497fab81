namespace CncModels.Dto.Worker;

/// <summary>
/// 新增员工请求
/// </summary>
public class CreateWorkerRequest : UpdateWorkerRequest
{
    public string Code { get; set; }
}
