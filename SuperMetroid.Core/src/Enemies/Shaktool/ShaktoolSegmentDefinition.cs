using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Shaktool;

/// <summary>
/// Static combat and rendering metadata for one Shaktool segment family.
/// </summary>
/// <param name="Contact">Whether the segment damages Samus.</param>
/// <param name="Stacking">Whether it uses uniform chain spacing.</param>
/// <param name="InitialOrbitAngle">Orbit angle on the first execution.</param>
/// <param name="InitialAnimation">Animation on the first execution.</param>
/// <param name="Motion">Motion family and spawn behavior.</param>
/// <param name="AngularVelocity">Counterclockwise rotation per frame.</param>
/// <param name="CollisionAnimation">Animation while in contact.</param>
/// <param name="AnchorsChain">
/// Whether this segment owns the <c>$BF83 == $FFFF</c> spawn anchor.
/// </param>
/// <param name="IsSaw">Whether this is the cosmetic saw segment.</param>
internal readonly partial record struct ShaktoolSegmentDefinition(
    EnemyContact Contact,
    EnemyStacking Stacking,
    RotationAngle InitialOrbitAngle,
    ShaktoolSegment InitialAnimation,
    ShaktoolSegmentMotion Motion,
    RotationAngle AngularVelocity,
    ShaktoolSegment CollisionAnimation,
    bool AnchorsChain = false,
    bool IsSaw = false);
