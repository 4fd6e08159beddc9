namespace SharedKernel.Global.Dto;

/// <summary>
/// Audit stamp carried by the DTOs; the pair a stamp leaves unfilled stays null.
/// </summary>
public class CreateModifyDto
{
    public int? CreatedBy { get; set; }
    public DateTime? CreationDate { get; set; }
    public int? ModifiedBy { get; set; }
    public DateTime? ModificationDate { get; set; }

    /// <summary>
    /// Creation options stamp CreatedBy and CreationDate, edit options ModifiedBy and
    /// ModificationDate, and FilledAll all four.
    /// </summary>
    public static CreateModifyDto CreateFactory(int actionBy, DateTime actionDate, FillOptions option)
    {
        var audit = new CreateModifyDto();
        bool create = option is FillOptions.Creator or FillOptions.OnlyCreateFill or FillOptions.Save or FillOptions.FilledAll;
        bool modify = option is FillOptions.Editor or FillOptions.OnlyModifyFill or FillOptions.Edit or FillOptions.FilledOnEdited or FillOptions.FilledAll;
        if (create)
        {
            audit.CreatedBy = actionBy;
            audit.CreationDate = actionDate;
        }
        if (modify)
        {
            audit.ModifiedBy = actionBy;
            audit.ModificationDate = actionDate;
        }
        return audit;
    }
}
