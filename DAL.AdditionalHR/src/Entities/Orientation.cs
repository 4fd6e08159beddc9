/*
 * An orientation programme for new employees: names, how many days after hiring it is displayed,
 * its questions and its files.
 */
using SharedKernel.Global.Entities;

namespace DAL.AdditionalHR.Entities;

public class Orientation : IAudit
{
    public int OrientationCode { get; set; }
    public string Name { get; set; }
    public string Arabic_Name { get; set; }
    public int DurationDisplayOrientation { get; set; }
    public virtual CreateModify Audit { get; set; }

    public virtual ICollection<OrientationsQuestion> OrientationsQuestions { get; set; }
    public virtual ICollection<OrientationsFile> OrientationsFiles { get; set; }
}
