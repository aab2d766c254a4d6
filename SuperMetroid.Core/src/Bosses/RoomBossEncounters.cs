using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Bosses;

/// <summary>
/// A room's boss encounters, one slot for each boss fight.
/// </summary>
internal sealed partial class RoomBossEncounters
{
    /// <summary>
    /// Null until a Crocomire fight is attached. Only Attach sets it, so a second Attach replaces
    /// the earlier fight.
    /// </summary>
    internal Crocomire.CrocomireEnemyState? Crocomire { get; private set; }

    /// <summary>
    /// Null until a Phantoon fight is attached. Each slot is filled on its own, apart from the
    /// others.
    /// </summary>
    internal Phantoon.PhantoonEnemyState? Phantoon { get; private set; }

    /// <summary>
    /// Null until a Mother Brain fight is attached, so a room may hold any mix of the three fights.
    /// </summary>
    internal MotherBrain.MotherBrainEnemyState? MotherBrain { get; private set; }

    /// <summary>
    /// Joins a Crocomire fight to the room.
    /// </summary>
    /// 
    /// <param name="crocomire">The fight.</param>
    ///
    /// <exception cref="ArgumentNullException">
    /// <paramref name="crocomire"/> is null.
    /// </exception>
    internal void Attach(Crocomire.CrocomireEnemyState crocomire) =>
        this.Crocomire = Ensure.NotNull(crocomire, nameof(crocomire));

    /// <summary>
    /// Joins a Phantoon fight to the room.
    /// </summary>
    /// 
    /// <param name="phantoon">The fight.</param>
    ///
    /// <exception cref="ArgumentNullException">
    /// <paramref name="phantoon"/> is null.
    /// </exception>
    internal void Attach(Phantoon.PhantoonEnemyState phantoon) =>
        this.Phantoon = Ensure.NotNull(phantoon, nameof(phantoon));

    /// <summary>
    /// Joins a Mother Brain fight to the room.
    /// </summary>
    /// 
    /// <param name="motherBrain">The fight.</param>
    ///
    /// <exception cref="ArgumentNullException">
    /// <paramref name="motherBrain"/> is null.
    /// </exception>
    internal void Attach(MotherBrain.MotherBrainEnemyState motherBrain) =>
        this.MotherBrain = Ensure.NotNull(motherBrain, nameof(motherBrain));
}
