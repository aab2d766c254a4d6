namespace SuperMetroid.Core.Frontend.Pause;

public enum PauseAnimationPhase
{
    Stable,
    FadingIn,
    FadingOut,
}

enum PauseButtonHighlight
{
    MapPage,
    Unpausing,
    EquipmentPage,
}

enum PauseButtonLabel
{
    Map,
    Exit,
    Samus,
}

enum PauseButtonLabelShade
{
    Lit,
    Dim,
}

/// <summary>
/// This enum shares Dim with ReserveArrowState but not its value, 2 here and 0 there, so convert by
/// name.
/// </summary>
enum ShownReserveArrow
{
    NoReserves,
    Lit,
    Dim,

    /// <summary>The same as <see cref="NoReserves"/>: no reserve tank, so no arrow.</summary>
    Empty = NoReserves,

    /// <summary>The same as <see cref="NoReserves"/>.</summary>
    None = NoReserves,

    /// <summary>The same as <see cref="Lit"/>: the arrow shown in full.</summary>
    Full = Lit,

    /// <summary>The same as <see cref="Dim"/>: the arrow dimmed out of sight.</summary>
    Hidden = Dim,
}

enum ReserveArrowState
{
    Dim,
    Solid,
    Animated,
}

enum PausePageTransitionStage
{
    FadeOut,
    Load,
    FadeIn,
}

public enum PauseEquipmentCategory
{
    Reserves,
    Beams,
    Suits,
    Boots,
}
