/*
 * Names the eight stages of Botwoon's fight, from its opening delay to the wall explosions.
 */
namespace SuperMetroid.Core.Bosses.Botwoon;

/// <summary>The steps of Botwoon's fight.</summary>
public enum BotwoonPhase
{
    InitialDelay,
    ChooseNextAction,
    FollowAuthoredPath,
    SpitWhileHidden,
    DeathDelay,
    HeadFalling,
    WaitForBody,
    WallExplosions,
}
