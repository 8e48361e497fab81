using System.Collections.Generic;

namespace CncModels.Dto;

/// <summary>
/// 分页结果
/// </summary>
public class PagedResult<T>
{
    public List<T> Items { get; set; } = new List<T>();
    public int Total { get; set; }
}
