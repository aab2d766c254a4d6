namespace SuperMetroid.Core.Enemies;

/// <summary>
/// The layers boss programs attach their gameplay shadings to; BossShadings yields them in this
/// order, each holding one source.
/// </summary>
public enum BossShadingLayer
{
    Ridley,
    CeresEscape,
    SporeSpawn,
    Phantoon,
    Draygon,
    Crocomire,
    KraidBackdrop,
    Kraid,
}
