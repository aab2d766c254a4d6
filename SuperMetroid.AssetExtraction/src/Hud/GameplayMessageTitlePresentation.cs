/*
 * Loads the item-message title strips through GameplayMessageStrips and hands each lookup and
 * build straight to it, adding no state or checks of its own.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core.Rooms;

namespace SuperMetroid.AssetExtraction.Hud;

/// <summary>The item messages shown as a title strip alone.</summary>
public sealed partial class GameplayMessageTitlePresentation
{
    private readonly GameplayMessageStrips strips;

    private GameplayMessageTitlePresentation(GameplayMessageStrips strips) => this.strips = strips;

    public static GameplayMessageTitlePresentation Load(Stream json) =>
        new(GameplayMessageStrips.Load(json, "gameplay-message titles"));

    public bool Contains(GameplayMessageId id) => strips.Contains(id);

    public BackgroundTile[] Build(GameplayMessageId id) => strips.Build(id);
}
