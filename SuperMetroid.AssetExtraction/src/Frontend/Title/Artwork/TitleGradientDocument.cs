using SuperMetroid.Core;
namespace SuperMetroid.AssetExtraction.Frontend.Title.Artwork;

/// <summary>The title gradient's supplementary document: its format version and zoom variants.</summary>
public sealed partial record TitleGradientDocument : IStateGraphNode
{
    public required int Version { get; init; }
    public required TitleGradientVariant[] Variants { get; init; }
}
