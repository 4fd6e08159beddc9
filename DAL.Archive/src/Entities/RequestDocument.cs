/*
 * A user's request against one project document, tracked through a request stage and an upload
 * stage. Each stage has its own byte status, date and approving user code. The record also has a
 * send-to-manager flag and the files linked to the request.
 */
using SharedKernel.Global.Entities;

namespace DAL.Archive.Entities;

public partial class RequestDocument
{
    public int RequestDocumentCode { get; set; }

    public int ProjectDocumentCode { get; set; }

    public int UserCode { get; set; }

    public DateTime RequestDate { get; set; }

    public byte RequestStatus { get; set; }

    public DateTime? ApproveRequestDate { get; set; }

    public int? ApproveRequestUserCode { get; set; }

    public byte? UploadeStatus { get; set; }

    public DateTime? UploadeDate { get; set; }

    public DateTime? ApproveUploadeDate { get; set; }

    public int? ApproveUploadeUserCode { get; set; }
    public bool SendToManager { get; set; }
    public virtual ProjectDocument ProjectDocument { get; set; } = null!;
    public virtual ICollection<ProjectDocumentFile> ProjectDocumentFiles { get; set; }
}
