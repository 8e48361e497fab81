namespace CncModels.Dto.Worker;

/// <summary>
/// 修改员工请求
/// </summary>
public class UpdateWorkerRequest
{
    public string Name { get; set; }
}
