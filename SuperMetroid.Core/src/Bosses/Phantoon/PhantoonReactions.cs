/*
 * Exposes Phantoon's touch and shot reactions by forwarding each to its entry in
 * SpeciesOwnReactions.
 */
namespace SuperMetroid.Core.Bosses.Phantoon;

using SuperMetroid.Core;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Enemies;


/// <summary>Phantoon's species-own reactions.</summary>
[StateGraph("SuperMetroid.Core.Bosses.Phantoon.PhantoonReactions")]
internal static partial class PhantoonReactions
{
    /// <summary>
    /// Expression-bodied, so it is re-read on every access.
    /// </summary>
    internal static EnemyReaction Touch => SpeciesOwnReactions.PhantoonTouch;

    internal static EnemyReaction Shot => SpeciesOwnReactions.PhantoonShot;
}
