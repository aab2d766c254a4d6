/*
 * Answers grapple questions from fixed tables and catalogs. SpecialConnections is built once, when
 * the class is first used, by following each authored stop with its Reflection, so every mirrored
 * stop comes right after its source in resolution order. Reflection subtracts the angle from
 * ReflectionTurn, mirrors the pose and the X offset, and keeps the phase. CancelsFiring reads the
 * grapple-firing response from the movement catalog. DroppedPose picks a crouching pose when
 * compact and a standing pose otherwise; it gives straight-down aims the plain right or left
 * facing pose and throws for any other direction value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;
using static SuperMetroid.Core.Samus.Grapple.GrappleConnectionDefinitions;

namespace SuperMetroid.Core.Samus.Grapple;

/// <summary>Grapple connection switches and resolved connection queries.</summary>
/// <remarks>Connection switches delegate exhaustively to <see cref="GrappleConnectionDefinitions"/>.</remarks>
/// <include file="../../../../Docs/Core/Samus/Grapple.xml" path="Core/Samus/Grapple/GrappleConnections" />
internal static partial class GrappleConnections
{
    /// <summary>Every authored and mirrored obstruction-stop connection, in resolution order.</summary>
    internal static IReadOnlyList<SpecialConnection> SpecialConnections { get; } =
        [.. AuthoredStops.SelectMany(static stop => new[] { stop, Reflection(stop) })];

    /// <summary>Mirrors a field-stop connection: reflected angle, mirrored pose and offset, unchanged phase.</summary>
    internal static SpecialConnection Reflection(SpecialConnection stop)
        => new(ReflectionTurn - stop.Angle,
               SamusPoseMirror.Of(stop.Pose),
               stop.SamusOffset.MirroredX(),
               stop.Phase);

    // Whether the movement type's catalog entry cancels grapple firing.
    internal static bool CancelsFiring(SamusMovementType movement)
        => SamusMovementTypeDefinitions.Movements[movement].GrappleFiring == GrappleFiringResponse.Cancelled;

    // The released pose per fire direction, compact or full.
    internal static SamusPoseId DroppedPose(SamusProjectileDirection direction, bool compact)
        => direction switch
        {
            SamusProjectileDirection.UpFacingRight => compact ? SamusPoseId.CrouchingAimUpRightPose : SamusPoseId.StandingAimUpRightPose,
            SamusProjectileDirection.UpRight => compact ? SamusPoseId.CrouchingAimDiagonalUpRightPose : SamusPoseId.StandingAimDiagonalUpRightPose,
            SamusProjectileDirection.Right or SamusProjectileDirection.DownFacingRight => compact ? SamusPoseId.CrouchingRightPose : SamusPoseId.FacingRightNormalPose,
            SamusProjectileDirection.DownRight => compact ? SamusPoseId.CrouchingAimDiagonalDownRightPose : SamusPoseId.StandingAimDiagonalDownRightPose,
            SamusProjectileDirection.DownFacingLeft or SamusProjectileDirection.Left => compact ? SamusPoseId.CrouchingLeftPose : SamusPoseId.FacingLeftNormalPose,
            SamusProjectileDirection.DownLeft => compact ? SamusPoseId.CrouchingAimDiagonalDownLeftPose : SamusPoseId.StandingAimDiagonalDownLeftPose,
            SamusProjectileDirection.UpLeft => compact ? SamusPoseId.CrouchingAimDiagonalUpLeftPose : SamusPoseId.StandingAimDiagonalUpLeftPose,
            SamusProjectileDirection.UpFacingLeft => compact ? SamusPoseId.CrouchingAimUpLeftPose : SamusPoseId.StandingAimUpLeftPose,
            _ => throw new ArgumentOutOfRangeException(nameof(direction)),
        };

    /// <summary>
    /// Two indexers run in turn: the policy picks a per-direction table, then the fire direction
    /// picks the connection in it. No mirroring or obstruction-stop handling happens here; those
    /// connections come only from SpecialConnections.
    /// </summary>
    internal static GrappleConnection ResolveConnection(GrappleConnectionPolicy policy, SamusProjectileDirection fireDirection)
        => Directional[policy][fireDirection];
}
