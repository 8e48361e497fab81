namespace CncModels.Dto.CollectAddress;

/// <summary>
/// 原始JSON
/// </summary>
public class CollectAddressRawJsonResponse
{
    public string RawJson { get; set; }
}
