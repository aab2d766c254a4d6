namespace SuperMetroid.Core.Frontend.Pause.Artwork;

/// <summary>
/// PowerSuit is first, so an unset suit reads as the power suit.
/// </summary>
public enum PauseWireframeSuit
{
    PowerSuit,
    VariaSuit,

    /// <summary>The same as <see cref="PowerSuit"/>: the suit with no upgrade.</summary>
    Base = PowerSuit,

    /// <summary>The same as <see cref="VariaSuit"/>.</summary>
    Varia = VariaSuit,
}

public enum PauseWireframeBoots
{
    RegularBoots,
    HiJumpBoots,

    /// <summary>The same as <see cref="RegularBoots"/>: the boots with no upgrade.</summary>
    Base = RegularBoots,

    /// <summary>The same as <see cref="HiJumpBoots"/>.</summary>
    HiJump = HiJumpBoots,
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
