/*
 * Holds a number of updates that is never below 8, with Shortest being exactly 8.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Audio;

[StateGraph]
public readonly partial record struct MusicQueueDelay
    : IEquatable<MusicQueueDelay>
{
    public static MusicQueueDelay Shortest { get; } = new(8);
    readonly int updates;

    /// <summary>
    /// Only values from 8 to int.MaxValue pass Ensure.BetweenInclusive, so 0 or 7 fail.
    /// </summary>
    internal MusicQueueDelay(int updates) => this.updates = Ensure.BetweenInclusive(8, int.MaxValue, updates);

    public int Updates => updates;
    public override string ToString() => $"{Updates} updates";
}
