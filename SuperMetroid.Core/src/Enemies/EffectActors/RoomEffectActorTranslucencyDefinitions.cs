namespace SuperMetroid.Core.Enemies.EffectActors;

/// <summary>
/// The effect-actor kinds that draw translucent: they show the last frame
/// they pictured.
/// </summary>
internal static partial class RoomEffectActorTranslucencyDefinitions
{
    /// <summary>
    /// Holds only the shell kind; every other kind draws its current frame.
    /// </summary>
    internal static IReadOnlySet<RoomEffectActorKind> Translucent { get; } =
        new HashSet<RoomEffectActorKind> { RoomEffectActorKind.MetroidShell };
}
