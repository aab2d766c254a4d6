namespace SuperMetroid.Core.Frontend.Intro;

/// <summary>
/// What the crossfade's update binds (<c>8101/8201</c>): the opening's background pictures, bound atop the frame
/// they reveal. After the thirty-second step it binds the <i>red</i> background every scenario — narration
/// included — and banks the finished <c>8</c> tilemap; the fade's own greener layer dies the same frame, and the
/// shells still drawn over the picture roll to the bottom before the narration binds the doors over them.
/// </summary>
/// <param name="From">The scenario the fade was bound from — its <em>greener</em> background steps down and off.</param>
/// <param name="To">The scenario the fade was bound to — its <em>redder</em> background steps up and on.</param>
/// <param name="UpdatesLeft">
/// The updates that remain of the crossfade's own count (<c>8211+y</c>).
/// </param>
internal readonly partial record struct IntroCrossfadeTick(
    IntroCrossfadeScene From,
    IntroCrossfadeScene To,
    int UpdatesLeft) : IStateGraphNode
{
    /// <summary>Whether this is the crossfade's last update.</summary>
    internal bool Finishing => UpdatesLeft == 0;

    /// <summary>
    /// Whether the fade is over — <c>8211+y</c> hit zero.
    /// </summary>
    internal bool Ended => UpdatesLeft == 0;
}
