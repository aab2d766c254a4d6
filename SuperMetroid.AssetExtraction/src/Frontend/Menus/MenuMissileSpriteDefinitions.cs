/*
 * Maps each menu missile animation frame to its spritemap id by where the frame sits in the roll
 * sequence.
 */
using System;
using System.Collections.Immutable;
using System.Linq;
using SuperMetroid.Core.Frontend.Menus;

namespace SuperMetroid.AssetExtraction.Frontend.Menus;

internal static partial class MenuMissileSpriteDefinitions
{
    internal const int FirstFrameSpritemap = 55;
}

public static partial class MenuMissileSpritemaps
{
    internal static ushort SpritemapId(MenuMissileFrame frame)
    {
        // The ids count down from FirstFrameSpritemap: the first frame in Roll gets 55, the third
        // gets 53, and a frame not in Roll throws.
        var index = MenuMissileAnimationDefinitions.Roll.ToList().IndexOf(frame);
        if (index < 0)
            throw new ArgumentOutOfRangeException(nameof(frame));
        return (ushort)(MenuMissileSpriteDefinitions.FirstFrameSpritemap - index);
    }
}
