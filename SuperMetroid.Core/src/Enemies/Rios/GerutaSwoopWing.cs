namespace SuperMetroid.Core.Enemies.Rios;

using global::SuperMetroid.Core.Enemies.Artwork;

internal readonly partial record struct GerutaSwoopWing(
    EnemyFrameId Wings,
    int FlameOffset,
    GerutaFlames Flames);
