namespace CncModels.Dto.Brand;

/// <summary>
/// 标准字段
/// </summary>
public class StandardFieldResponse
{
    public string StandardField { get; set; }
    public string Description { get; set; }
}
