namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>The hitbox lists of Kraid's arm frames, each shaped in KraidArmCollisionDefinitions.HitboxListShapes.</summary>
internal enum KraidArmHitboxList
{
    LimbRaised,
    ConnectorRaised,
    BodyBehindRaisedArm,
    LimbRaisedOpen,
    LimbLowering,
    ConnectorLowered,
    BodyBehindLoweringArm,
    LimbLevel,
    LimbHanging,
    ConnectorHanging,
    BodyBehindLoweredArm,
    LimbTucked,
    ConnectorTucked,
    LimbFolded,
    DroopingDiagonal,
    Outstretched,
}
