/*
 * Cue holding an equipment flag and four pose ids, dispatched on matching to the cases'
 * ItemAirborneTransition handler.
 */
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Samus.Poses;

[StateGraph]
internal sealed partial record SamusAnimationItemAirborneTransition(
    SamusEquipmentFlags Item,
    SamusPoseId UnequippedGrounded,
    SamusPoseId UnequippedAirborne,
    SamusPoseId EquippedGrounded,
    SamusPoseId EquippedAirborne
) : SamusAnimationCue
{
    internal override TResult Match<TContext, TResult>(
        SamusAnimationCueCases<TContext, TResult> cases,
        TContext context
    ) => Ensure.NotNull(cases).ItemAirborneTransition(this, context);

    /// <summary>
    /// Lists all four pose fields, unequipped pair first, each pair grounded then airborne; Item
    /// itself is not listed.
    /// </summary>
    internal override IReadOnlyList<SamusPoseId> PublishedPoses =>
        [UnequippedGrounded, UnequippedAirborne, EquippedGrounded, EquippedAirborne];
}
