namespace SuperMetroid.Core.Samus.Movement;

using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.World;

/// <summary>
/// Breath bubble definitions.
/// </summary>
internal static partial class SamusBreathBubbleDefinitions
{
    /// <summary>Chance for the breath-bubble sound: highest of one roll over a one-of-two field.</summary>
    internal static readonly RandomChance SoundsLow = RandomChance.Highest(1, RandomSampleField.OneOf(2));
}

/// <summary>
/// Constant camera values: half-screen of 128, lower alignment of 31, closed-screen drift of 2,
/// and a previous-position cap of 12.
/// </summary>
internal static partial class SamusCameraDefinitions
{
    /// <summary>
    /// These are const, so each use is baked in when it compiles; changing a value needs a rebuild
    /// of everything that reads it. The type summary repeats these numbers and must be kept in
    /// step.
    /// </summary>
    internal const int HalfScreen = 128;
    internal const int LowerAlignment = 31;
    internal const int ClosedScreenDrift = 2;
    internal const int PreviousPositionCap = 12;
}

/// <summary>
/// Scroll checkpoint recorded when the camera has been placed.
/// </summary>
public sealed partial record SamusCameraPlacedCheckpoint : SamusScrollCheckpoint;

/// <summary>
/// A collision contact: the body state together with its contact damage.
/// </summary>
public readonly partial record struct SamusCollisionContact(
    SamusKinematicsState Body,
    SamusBodyAttack ContactDamage) : IStateGraphNode;
