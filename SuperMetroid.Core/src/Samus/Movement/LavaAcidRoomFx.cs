namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// The lava acid room fx: Lava, Acid.
/// </summary>
public enum LavaAcidRoomFx
{
    Lava,
    Acid,
}
