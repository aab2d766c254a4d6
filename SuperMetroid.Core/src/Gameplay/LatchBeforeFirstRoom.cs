using SuperMetroid.Core.Hud;

namespace SuperMetroid.Core.Gameplay;

/// <summary>
/// Carries the minimal graph-held displayed-HUD latch.
/// </summary>
public sealed partial record LatchBeforeFirstRoom(ShownHud Hud) : GameplayDisplayLatch(Hud)
{
    /// <summary>Catalog constant.</summary>
    public static LatchBeforeFirstRoom NothingLatched { get; } = new(ShownHud.Nothing);
}
