/*
 * Lists Mother Brain's body animation frames in one fixed order and builds, for each frame, a
 * second picture name by putting "FarLeg." before the frame's sheet name. SecondPictureNamesOf
 * returns those names in list order for the body enemy only, and an empty sequence for any other
 * enemy, so callers may ask about every enemy.
 */
using System.Collections.Generic;

namespace SuperMetroid.Core.Bosses.MotherBrain.Artwork;

using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using System.Collections.Generic;
using System.Linq;

static partial class MotherBrainBodyVisualDefinitions
{
    /// <summary>
    /// Its initialiser runs during the class's static initialisation and hands this type to
    /// StateGraphCatalogInitializations.Mark.
    /// </summary>
    static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(MotherBrainBodyVisualDefinitions));
    internal static IReadOnlyList<EnemyFrameId> AnimationFrames { get; } =
    [
        EnemyFrameId.MotherBrainBodyStanding,
        EnemyFrameId.MotherBrainBodyWalkingNearLegLifting,
        EnemyFrameId.MotherBrainBodyWalkingNearLegReaching,
        EnemyFrameId.MotherBrainBodyWalkingNearLegPlanting,
        EnemyFrameId.MotherBrainBodyWalkingLegsApart,
        EnemyFrameId.MotherBrainBodyWalkingFarLegLifting,
        EnemyFrameId.MotherBrainBodyWalkingFarLegPassing,
        EnemyFrameId.MotherBrainBodyWalkingFarLegPlanting,
        EnemyFrameId.MotherBrainBodyWalkingLegsTogether,
        EnemyFrameId.MotherBrainBodyCrouched,
        EnemyFrameId.MotherBrainBodyUncrouching,
        EnemyFrameId.MotherBrainBodyLeaningDown,
        EnemyFrameId.MotherBrainBodyHandCurling,
        EnemyFrameId.MotherBrainBodyArmDrawnBack,
        EnemyFrameId.MotherBrainBodyArmFlungOut,
        EnemyFrameId.MotherBrainBodyArmReturning
    ];

    /// <summary>
    /// A frame whose sheet name is N yields "FarLeg.N".
    /// </summary>
    internal static string SecondPictureName(EnemyFrameId frame) =>
        "FarLeg." + EnemySheetDefinitions.FrameName(frame);

    internal static IEnumerable<string> SecondPictureNamesOf(EnemyDefinitionId enemy) =>
        enemy != EnemyDefinitionId.MotherBrainBody
            ? []
            : AnimationFrames.Select(SecondPictureName);
}
