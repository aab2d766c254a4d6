namespace SuperMetroid.Core.Frontend.Pause.Artwork;

/// <summary>
/// PowerSuit is first, so an unset suit reads as the power suit.
/// </summary>
public enum PauseWireframeSuit
{
    PowerSuit,
    VariaSuit,
}

public enum PauseWireframeBoots
{
    RegularBoots,
    HiJumpBoots,
}

public enum PauseEquipmentLabelId
{
    Charge,
    Ice,
    Wave,
    Spazer,
    Plasma,
    Varia,
    Gravity,
    MorphBall,
    Bombs,
    SpringBall,
    ScrewAttack,
    HiJump,
    SpaceJump,
    SpeedBooster,
    Hyper,
}

public enum PauseEquipmentLabelWidth
{
    Beam,
    Equipment,
}

enum PauseSelectorSegment
{
    Cycle,
}
