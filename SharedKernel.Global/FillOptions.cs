namespace SharedKernel.Global;

/// <summary>
/// Which audit fields CreateModifyDto.CreateFactory fills. Creator, OnlyCreateFill and Save fill the
/// creation pair; Editor, OnlyModifyFill, FilledOnEdited and Edit fill the modification pair;
/// FilledAll fills both.
/// </summary>
public enum FillOptions
{
    Creator,
    Editor,
    OnlyCreateFill,
    OnlyModifyFill,
    FilledAll,
    FilledOnEdited,
    Save,
    Edit
}
