namespace SuperMetroid.Core.Frontend.Intro;

/// <summary>The order <see cref="IntroEggShellFragment">the fragments</see> spread into the egg's rolled corners.</summary>
internal static partial class IntroEggEffectDefinitions
{
    /// <summary>The egg's broken-out pieces (<c>piece_array_0..5</c>): stamped into the shell every update in this order.</summary>
    internal static IReadOnlyList<IntroEggShellFragment> ShellFragments { get; } = [
        IntroEggShellFragment.UpperLeft,
        IntroEggShellFragment.UpperRight,
        IntroEggShellFragment.Left,
        IntroEggShellFragment.Centre,
        IntroEggShellFragment.Right,
        IntroEggShellFragment.Lower,        // the egg shell's last fragment
    ];

    /// <summary>
    /// <c>cinematicSlimeMovingObjectClearLowerBot</c> (<c>Menu_CutsceneM2_Data.asm</c>): the screen row the drop ends
    /// on — its last pose's section is <c>set_bottom 168</c>, so the
    /// (<see cref="IntroEggEffectAnimation.SlimeImpact"/>) only fires once the slime is on the floor.
    /// </summary>
    public const int SlimeDropLandingY = 168;

    /// <summary>The drop as its spawner sets it up (<c>pausable_default_moving_object_setup</c>): one-tile section lists, motionless.</summary>
    public static CinematicActorDefinition<IntroEggEffectAnimation> SlimeDrop =>
        new(IntroEggEffectAnimation.SlimeDrop);
}
