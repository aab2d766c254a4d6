/*
 * Looks up one reward in the shared EndingRewardDefinitions.Rewards table and returns a single
 * part of its definition; nothing is cached, and a reward absent from the table makes the indexer
 * throw KeyNotFoundException.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Ending.Artwork;

namespace SuperMetroid.Core.Frontend.Ending;

internal static partial class EndingRewardCast
{
    /// <summary>
    /// True only when the definition lists at least one reveal fade; Armored has an empty list, so
    /// it returns false.
    /// </summary>
    internal static bool CrossfadesReveal(EndingReward reward)
    {
        return EndingRewardDefinitions.Rewards[reward].RevealFades.Count > 0;
    }

    internal static IReadOnlyList<EndingSpriteDefinition> Idle(EndingReward reward)
    {
        return EndingRewardDefinitions.Rewards[reward].Idle;
    }

    internal static IReadOnlyList<EndingRewardActor> Gesture(EndingReward reward)
    {
        return EndingRewardDefinitions.Rewards[reward].Gesture;
    }

    /// <summary>
    /// Null for Suitless, whose definition has no jump head.
    /// </summary>
    internal static EndingRewardActor? JumpHead(EndingReward reward)
    {
        return EndingRewardDefinitions.Rewards[reward].JumpHead?.Actor;
    }

    internal static EndingRewardActor JumpBody(EndingReward reward)
    {
        return EndingRewardDefinitions.Rewards[reward].JumpBody;
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(EndingRewardCast))) return;
        __registry.Name(typeof(EndingRewardCast), new( "SuperMetroid.Core.Frontend.Ending.EndingRewardCast" ) );
    }
}
