using System.Runtime.CompilerServices;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.FuneNamihe;

/// <summary>
/// Cues emitted by a standing <c>FuneNamihe</c> animation. The attack owns the wider sequence timing
/// (wind-up, close, reopen, firing handoff, and return); the animation owns only which mouth frames are shown and when
/// its explicit signals fire.
/// </summary>
internal abstract partial record FuneNamiheCue : IStateGraphNode
{
    /// <summary>
    /// The private constructor means only the nested Fire and Signal records can derive from this
    /// type, so a switch over those two cases covers every cue.
    /// </summary>
    private FuneNamiheCue() { }

    /// <summary>Transient commands emitted while a mouth loop is advancing.</summary>
    /// <param name="Direction">Spit direction captured when the phase started (frames flip horizontally facing right).</param>
    internal sealed partial record Fire(HorizontalDirection Direction) : FuneNamiheCue;

    /// <summary>
    /// Loop-point notifications preserved for component-local consumers. The owning attack must not use these
    /// points to replace its independent close, wind, or reopen durations.
    /// </summary>
    internal sealed partial record Signal(FuneNamiheCueKind Kind) : FuneNamiheCue;
}
