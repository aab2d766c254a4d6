    /*
     * Extension that picks a pose's room-collision shape: an explicit table entry wins; otherwise
     * ArmsElevator poses get StandingOther and every other pose gets Other.
     */
    using SuperMetroid.Core.Rooms.LevelData;

    namespace SuperMetroid.Core.Samus.Poses;

    internal static partial class SamusCollisionPoses
    {
        internal static SamusCollisionPose ForRoomCollision(this SamusPoseId pose) =>
            SamusCollisionPoseDefinitions.Presented.TryGetValue(pose, out SamusCollisionPose roomCollisionPose)
                ? roomCollisionPose
                : SamusPoseMetadata.ArmsElevator(pose)
                    ? SamusCollisionPose.StandingOther
                    : SamusCollisionPose.Other;
    }
