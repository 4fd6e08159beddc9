using SharedKernel.Global.Dto;

namespace Models.AdditionalHR.Orientations;

/// <summary>
/// An orientation programme with its files; checked by OrientationValidator. A null or 0
/// OrientationCode adds, any other edits.
/// </summary>
public class OrientationDto
{
    public int? OrientationCode { get; set; }
    public string Name { get; set; }
    public string Arabic_Name { get; set; }
    /// <summary>
    /// Days after hiring during which the orientation is displayed to the employee.
    /// </summary>
    public int DurationDisplayOrientation { get; set; }
    public List<OrientationsFileDto> OrientationsFiles { get; set; }
    public CreateModifyDto Audit { get; set; } = new();
}
