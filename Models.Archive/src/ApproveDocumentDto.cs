namespace Models.Archive;

/// <summary>
/// The approver's decision on a request or on its uploaded files (whichever waits):
/// ApproveStatus is RequestDocomentStatus Approved (1) or Refused (2).
/// </summary>
public class ApproveDocumentDto
{
    public int RequestDocumentCode { get; set; }
    public byte ApproveStatus { get; set; }
}
