/*
 * An employee document type with bilingual and short names and a flag for whether employees can
 * see it.
 */
using SharedKernel.Global.Entities;

namespace DAL.Archive.Entities;

public partial class ArcEmpDocumentType
{
    public ArcEmpDocumentType()
    {
        // Every new instance starts with its own audit object, so Audit is not null until
        // reassigned.
        Audit = new CreateModify();
    }
    public int DocumentTypeCode { get; set; }
    public string Name { get; set; }
    public string Arabic_Name { get; set; }
    public string? ShortName { get; set; }
    public bool IsAvailableToEmployee { get; set; }
    public CreateModify Audit { get; set; }
    public virtual ICollection<ArcEmpDocument> Documents { get; set; } 
}
