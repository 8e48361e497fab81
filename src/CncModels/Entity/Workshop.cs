using System;

namespace CncModels.Entity;

/// <summary>
/// 车间
/// </summary>
public class Workshop
{
    public int Id { get; set; }
    public string Name { get; set; }
    public int SortOrder { get; set; }
    public int IsEnabled { get; set; }
    public DateTime CreatedAt { get; set; }
    public DateTime UpdatedAt { get; set; }
}
