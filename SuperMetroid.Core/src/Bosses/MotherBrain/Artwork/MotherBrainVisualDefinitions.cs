using System.Collections.Generic;

namespace SuperMetroid.Core.Bosses.MotherBrain.Artwork;

using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using System.Collections.Generic;

internal static partial class MotherBrainVisualDefinitions
{
    static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(MotherBrainVisualDefinitions));
    /// <summary>
    /// The neck joint is kept apart from the head frame list.
    /// </summary>
    internal const EnemyFrameId NeckJointFrame = EnemyFrameId.MotherBrainNeckJoint;

    /// <summary>
    /// The head's frames: the eye and jaw frames in the bright palette,
    /// the same in the dark palette, then the corpse's two slumping frames.
    /// </summary>
    internal static IReadOnlyList<EnemyFrameId> HeadFrames { get; } =
    [
        EnemyFrameId.MotherBrainHeadEyeShut,
        EnemyFrameId.MotherBrainHeadEyeOpen,
        EnemyFrameId.MotherBrainHeadEyeGlaring,
        EnemyFrameId.MotherBrainHeadJawDropping,
        EnemyFrameId.MotherBrainHeadJawDropped,
        EnemyFrameId.MotherBrainDarkHeadEyeShut,
        EnemyFrameId.MotherBrainDarkHeadEyeOpen,
        EnemyFrameId.MotherBrainDarkHeadEyeGlaring,
        EnemyFrameId.MotherBrainDarkHeadJawDropping,
        EnemyFrameId.MotherBrainDarkHeadJawDropped,
        EnemyFrameId.MotherBrainHeadCorpseSlumping,
        EnemyFrameId.MotherBrainHeadCorpseSlumped
    ];
}
