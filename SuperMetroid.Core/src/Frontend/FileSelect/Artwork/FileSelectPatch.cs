/*
 * Names three file select patches, valued 0 to 2 in declaration order.
 */
namespace SuperMetroid.Core.Frontend.FileSelect.Artwork;

public enum FileSelectPatch
{
    Energy,
    NoData,
    TimeColon,
}
