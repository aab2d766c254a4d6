/*
 * Models where a noob-tube piece begins as a closed two-case union, with each case handing itself
 * to the matching delegate of a cases record, along with a caller-supplied context.
 */
using System;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// Where one noob-tube piece begins: at a projectile's
/// <see cref="NoobTubeProjectileSegment"/>, or at a <see cref="NoobTubeShard"/>
/// in flight.
/// </summary>
internal abstract partial record NoobTubePieceStart
{
    /// <summary>
    /// The private constructor means only the nested records can derive, so Match has exactly these
    /// two cases.
    /// </summary>
    private NoobTubePieceStart()
    {
    }

    internal sealed partial record AtSegment(NoobTubeProjectileSegment Segment) :
        NoobTubePieceStart
    {
        /// <summary>
        /// Passes this record and the unchanged context to the AtSegment delegate.
        /// </summary>
        internal override TResult Match<TContext, TResult>(
            NoobTubePieceStartCases<TContext, TResult> cases, TContext context) =>
            Ensure.NotNull(cases, "cases").AtSegment(this, context);
    }

    internal sealed partial record ShardFlight(NoobTubeShard Shard) : NoobTubePieceStart
    {
        /// <summary>
        /// Passes this record and the unchanged context to the ShardFlight delegate.
        /// </summary>
        internal override TResult Match<TContext, TResult>(
            NoobTubePieceStartCases<TContext, TResult> cases, TContext context) =>
            Ensure.NotNull(cases, "cases").ShardFlight(this, context);
    }

    /// <summary>
    /// The context argument lets callers pass state without capturing it in the delegates.
    /// </summary>
    internal abstract TResult Match<TContext, TResult>(
        NoobTubePieceStartCases<TContext, TResult> cases, TContext context);
}

/// <summary>
/// Holds one delegate per case, so a new case needs a field here and a Match override.
/// </summary>
internal sealed record NoobTubePieceStartCases<TContext, TResult>(
    Func<NoobTubePieceStart.AtSegment, TContext, TResult> AtSegment,
    Func<NoobTubePieceStart.ShardFlight, TContext, TResult> ShardFlight);
