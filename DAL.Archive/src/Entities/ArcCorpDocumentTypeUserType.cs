/*
 * A join row linking one corporate document type to one user type by integer codes.
 */
namespace DAL.Archive.Entities;

public partial class ArcCorpDocumentTypeUserType
{
    public int DocumentTypeUserTypeCode { get; set; }
    public int DocumentTypeCode { get; set; }
    public int UserTypeCode { get; set; }
    
    public virtual ArcCorpDocumentType DocumentType { get; set; }
}
