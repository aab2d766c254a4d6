/*
 * Holds the Torizo decision constants and registers this class with a state-graph registry, along
 * with the position and extent types its two static fields use.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Torizo;

internal static partial class TorizoDecisionDefinitions
{
    internal const int GutBlowUpHealth = 350;
    internal const int FaceBlowUpHealth = 100;
    internal const int GoldenFloorY = 375;
    internal const int BombFirstAttackMissiles = 5;
    internal const int GoldenFirstAttackMissiles = 32;
    internal const int GoldenEggsHealth = 1928;
    internal const int GoldenStaggerHealth = 10800;
    /// <summary>
    /// Each Nearest/Farthest pair bounds a distance band with the nearest value below the farthest:
    /// 4 to 40 and 32 to 96.
    /// </summary>
    internal const int MorphedBehindNearest = 4;
    internal const int MorphedBehindFarthest = 40;
    internal const int MediumRangeNearest = 32;
    internal const int MediumRangeFarthest = 96;
    internal const int ForwardLeapDistance = 112;
    internal const int SpaceJumpLeapFrames = 360;
    internal const int RepeatedJumpSteps = 8;
    internal const int CloseInFrontDistance = 32;
    internal const int CloseBehindDistance = 56;
    internal const int GoldenTurnDelay = 16;
    internal const int BombTurnDelay = 72;
    internal static readonly Position16<RoomPixels> GoldenWakeCorner =
        new(368, 320);
    internal static readonly Extent16<RoomPixels> GoldenFightRadius =
        new(18, 48);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false the method stops before naming or recursing.
        if (!__registry.Begin(typeof(TorizoDecisionDefinitions))) return;
        __registry.Name(typeof(TorizoDecisionDefinitions), new StateGraphName("SuperMetroid.Core.Bosses.Torizo.TorizoDecisionDefinitions", []));
        // Registers the types of GoldenWakeCorner and GoldenFightRadius, so the graph reaches both
        // static fields' types.
        Position16<RoomPixels>.__StateRegister(__registry);
        Extent16<RoomPixels>.__StateRegister(__registry);
    }
}
