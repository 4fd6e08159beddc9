/*
 * One file stored for an employee, typed by an employee document type, keeping file name,
 * extension, description and audit data.
 */
using SharedKernel.Global.Entities;

namespace DAL.Archive.Entities
{
    public class ArcEmpDocument
    {
        public int DocumentCode { get; set; }
        public int DocumentTypeCode { get; set; }
        public int EmployeeCode { get; set; }
        public string? FileDescription { get; set; }
        public string? FileName { get; set; }
        public string? FileExtension { get; set; }
        public CreateModify Audit { get; set; }

        public virtual ArcEmpDocumentType DocumentType { get; set; }
        public virtual Employee Employee { get; set; }
    }
}
