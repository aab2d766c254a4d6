using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.Bosses.Phantoon;

/// <summary>
/// The context of one Phantoon phase turn: the boss, its state and Samus.
/// </summary>
internal readonly partial record struct PhantoonPhaseTurn(
    PhantoonBehavior Phantoon, PhantoonEnemyState State, SamusState Samus);
