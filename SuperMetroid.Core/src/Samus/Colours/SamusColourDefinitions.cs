using System.Collections.Immutable;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Samus.Colours;

/// <summary>The Samus-specific colour definitions.</summary>
internal static partial class SamusColourDefinitions
{
    /// <summary>The sprite sources that hold Samus's colours.</summary>
    public static ImmutableHashSet<SpriteSourceKind> Sources { get; } =
        [SpriteSourceKind.NormalSamus, SpriteSourceKind.OldSamus];
}
