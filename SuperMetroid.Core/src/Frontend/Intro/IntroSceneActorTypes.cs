/*
 * Declares the animations, cues, phases and motions of the intro scene actors: the baby and egg,
 * the laboratory, Rinka and Mother Brain. All take implicit values from zero, except where an
 * alias reuses one.
 */
namespace SuperMetroid.Core.Frontend.Intro;

internal enum IntroBabyAnimation
{
    Egg,
    EggHatching,
    EggResting,
    EggRocking,
    ConfusedBaby,
    DeliveredBaby,
    DeliveredBabyTurningPage,
    ExaminedBaby,
    ExaminedBabyTurningPage,
}

internal enum IntroLaboratoryScene
{
    Delivery,
    Examination,
}

internal enum IntroLaboratoryCue
{
    StartNextPage,
}

internal enum IntroRinkaAnimation
{
    Rinka,
    RinkaAppearing,
}

internal enum IntroRinkaCue
{
    StartMoving,
}

/// <summary>
/// With no values set, StrikesSamus is 0 and so is the default flight.
/// </summary>
internal enum IntroRinkaFlight
{
    StrikesSamus,
    MissesSamus,
}

internal enum IntroBabyDiscoveryDemoPhase
{
    RunningLeft,
    StoppedAndLooking,
    Ending,
}

internal enum IntroEggEffectAnimation
{
    SlimeDrop,
    SlimeImpact,
}

/// <summary>
/// Six fragments, valued 0 to 5 from UpperLeft to Lower.
/// </summary>
internal enum IntroEggShellFragment
{
    UpperLeft,
    UpperRight,
    Left,
    Centre,
    Right,
    Lower,
}

internal enum IntroDiscoveryCue
{
    SpawnShellPieces,
    StartNextPage,
    DeleteEggAfterCrossFade,
}

internal enum MetroidEggBehavior
{
    WaitsForSamus,
    Hatches,
    WaitsForCrossFadeEnd,
}

internal enum IntroMotherBrainAnimation
{
    Pulsing,
    StartingNextPage,
}

internal enum IntroMotherBrainCue
{
    StartNextPage,
    StartCrossFade,
}

internal enum IntroMotherBrainExplosionAnimation
{
    Big,
    Small,
}

/// <summary>
/// Because Live shares value 0, a switch cannot carry both Live and TakingHits as case labels, and
/// ToString on that value may give either name.
/// </summary>
internal enum IntroMotherBrainPhase
{
    TakingHits,
    Exploding,
    StartingNextPage,
    CrossfadingToNextPage,
    Deleted,

    /// <summary>The same as <see cref="TakingHits"/>: Mother Brain alive, before her explosion.</summary>
    Live = TakingHits,
}

internal enum ConfusedBabyMotion
{
    WaitingForHatch,
    Rising,
    Idling,
    Dancing,
}
