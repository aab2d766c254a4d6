/*
 * Decides whether a sound request enters the queue from the current occupancy and the request's
 * priority, and keeps that occupancy with the result. Joins also requires that suppression is not
 * turning sounds away. Both factories pass occupancy through Ensure.BetweenInclusive over 0 to
 * MaximumOccupancy.
 */
using System.Collections.Immutable;

namespace SuperMetroid.Core.Compatibility;

public readonly partial record struct SoundQueueAdmission
{
    public const int MaximumOccupancy = 15;

    public bool IsAdmitted { get; private init; }

    public int Occupancy { get; private init; }

    public static SoundQueueAdmission For(int occupancy, SoundRequestPriority priority)
    {
        // Occupancy equal to the limit is already rejected: with priority.Requests at 3, occupancy
        // 3 is rejected and occupancy 2 is admitted.
        return occupancy >= priority.Requests
            ? Rejected(occupancy)
            : Admitted(occupancy);
    }

    public bool Joins(SoundSuppression suppression) =>
        IsAdmitted && !suppression.TurnsSoundsAway;

    internal static SoundQueueAdmission Admitted(int occupancy)
    {
        return new()
        {
            IsAdmitted = true,
            Occupancy = Ensure.BetweenInclusive(0, MaximumOccupancy, occupancy, nameof(occupancy)),
        };
    }

    internal static SoundQueueAdmission Rejected(int occupancy)
    {
        return new()
        {
            IsAdmitted = false,
            Occupancy = Ensure.BetweenInclusive(0, MaximumOccupancy, occupancy, nameof(occupancy)),
        };
    }
}
