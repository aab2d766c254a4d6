using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core.Rooms;

namespace SuperMetroid.AssetExtraction.Hud;

/// <summary>
/// The item messages shown as a title strip with a button glyph, which
/// <see cref="GameplayMessageArtwork"/> writes in for the button the player has bound.
/// </summary>
public sealed partial class GameplayMessagePanelPresentation
{
    private readonly GameplayMessageStrips strips;

    private GameplayMessagePanelPresentation(GameplayMessageStrips strips) => this.strips = strips;

    public static GameplayMessagePanelPresentation Load(Stream json) =>
        new(GameplayMessageStrips.Load(json, "gameplay-message panels"));

    public bool Contains(GameplayMessageId id) => strips.Contains(id);

    public BackgroundTile[] Build(GameplayMessageId id) => strips.Build(id);
}
