namespace CncModels.Dto.Machine;

/// <summary>
/// 机床状态
/// </summary>
public class MachineStatusResponse
{
    public bool IsOnline { get; set; }
    public string ProgramName { get; set; }
}
