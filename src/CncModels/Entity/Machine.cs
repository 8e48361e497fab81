using System;

namespace CncModels.Entity;

/// <summary>
/// 机床
/// </summary>
public class Machine
{
    public int Id { get; set; }
    public string DeviceCode { get; set; }
    public string Name { get; set; }
    public int WorkshopId { get; set; }
    public int CollectAddressId { get; set; }
    public int BrandId { get; set; }
    public string IpAddress { get; set; }
    public int IsEnabled { get; set; }
    public int IsOnline { get; set; }
    public string LastProgramName { get; set; }
    public DateTime CreatedAt { get; set; }
    public DateTime UpdatedAt { get; set; }
}
