namespace CncModels.Dto;

/// <summary>
/// 分页查询参数
/// </summary>
public class PageQuery
{
    public int Page { get; set; } = 1;
    public int PageSize { get; set; } = 20;
}
