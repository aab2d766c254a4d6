/*
 * Ten Shaktool segments for arm, head and saw pieces; ArmPieceHeadBobBack is 0, the default.
 */
namespace SuperMetroid.Core.Enemies.Shaktool;

internal enum ShaktoolSegment
{
    ArmPieceHeadBobBack,
    ArmPieceHeadBobFront,
    ArmPieceNormal,
    HeadAimingDown,
    HeadAimingLeft,
    HeadHeadBob,
    SawHandFinalPiece,
    SawHandHeadBobFinalPiece,
    SawHandHeadBobPrimaryPiece,
    SawHandPrimaryPiece
}
