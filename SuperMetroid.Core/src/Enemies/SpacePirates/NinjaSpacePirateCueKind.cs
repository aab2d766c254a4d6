/*
 * Three ninja space pirate cues; ResetSpinSpeed is 0, the default.
 */
namespace SuperMetroid.Core.Enemies.SpacePirates;

internal enum NinjaSpacePirateCueKind
{
    ResetSpinSpeed,
    StartActive,
    StartDivekick
}
