using SuperMetroid.Core.Enemies.BossBodies;

namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>
/// The shown Kraid body: its posed appearance, where its head sits, and the sheet and layer that
/// supply its pixels.
/// </summary>
/// <param name="Appearance">The posed appearance.</param>
/// <param name="Head">
/// Where on <see cref="Appearance"/> the head sits, or null.
/// </param>
/// <param name="Sheet">The sheet that supplies these pixels.</param>
/// <param name="Layer">The body layer, or null.</param>
internal sealed partial record KraidShownBody(
    KraidBodyAppearance Appearance,
    KraidHeadFrame? Head,
    BossBodySheet Sheet,
    BossBodyLayer? Layer);
