/*
 * Lists the file select page layouts and the anchors placed on them; with no values set,
 * MainWithData and CopyDestinationSource are the zero defaults.
 */
namespace SuperMetroid.Core.Frontend.FileSelect.Artwork;

public enum FileSelectPage
{
    MainWithData,
    MainEmpty,
    CopySource,
    CopyDestination,
    CopyConfirm,
    CopyCompleted,
    ClearSelection,
    ClearConfirm,
    ClearCompleted
}

public enum FileSelectAnchor
{
    CopyDestinationSource,
    CopyConfirmSource,
    CopyConfirmDestination,
    ClearConfirmSource,
    AreYouSure,
    Copy,
    Copying,
    Cursor,
    MissileCount,
    Selection,
}
