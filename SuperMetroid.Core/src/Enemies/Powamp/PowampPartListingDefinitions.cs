namespace SuperMetroid.Core.Enemies.Powamp;

/// <summary>
/// The Powamp part listing — the composite the <c>EnemyComposite.Bringing</c> companion
/// (ch19.9.4) supplies (SPEC.md 19.9.9, ch19.10.4d.3, ch51.4.4): the balloon and the body, in
/// declaration order. No bearers built here.
/// </summary>
internal static partial class PowampPartListingDefinitions
{
    /// <summary>
    /// The Powamp's two-entry listing: the <see cref="PowampMember.Balloon"/>, then the
    /// <see cref="PowampMember.Body"/>.
    /// </summary>
    internal static EnemyComposite<PowampMember> Listing { get; } = new(
        [PowampMember.Balloon, PowampMember.Body]);
}
