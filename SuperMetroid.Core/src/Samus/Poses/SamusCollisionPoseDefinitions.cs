    /*
     * Table giving the room-collision shape for a few specific poses: both normal facing poses
     * share StandingNormal, while each ran-into-wall direction has its own shape.
     */
    using System.Collections.Generic;
    using SuperMetroid.Core.Rooms.LevelData;

    namespace SuperMetroid.Core.Samus.Poses;

    internal static partial class SamusCollisionPoseDefinitions
    {
        /// <summary>
        /// This is the first lookup in ForRoomCollision, so any pose missing here falls back to
        /// that method's rules.
        /// </summary>
        internal static readonly IReadOnlyDictionary<SamusPoseId, SamusCollisionPose> Presented =
            new Dictionary<SamusPoseId, SamusCollisionPose>
            {
                [SamusPoseId.FacingRightNormalPose] = SamusCollisionPose.StandingNormal,
                [SamusPoseId.FacingLeftNormalPose] = SamusCollisionPose.StandingNormal,
                [SamusPoseId.RanIntoWallLeftPose] = SamusCollisionPose.RanIntoWallLeft,
                [SamusPoseId.RanIntoWallRightPose] = SamusCollisionPose.RanIntoWallRight,
            };
    }
