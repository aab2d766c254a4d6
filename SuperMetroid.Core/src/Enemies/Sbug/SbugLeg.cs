namespace SuperMetroid.Core.Enemies.Sbug;

using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Spatial;

/// <summary>
/// One locked horizontal movement slice derived from Sbug's explicit sixteenth-pixel speed.
/// </summary>
[StateGraph(StateGraphMembers.ConstructorParameterProperties)]
internal readonly partial record struct SbugLeg(
    SignedSixteenSixteen XVelocity,
    SignedSixteenSixteen YVelocity,
    CompassDirection Facing);
