/*
 * Looks up Samus's vertical speeds and gravity from definition tables keyed by her liquid medium.
 * Bomb jump, knockback and gravity use single-key tables through InMedium. Launch first picks the
 * high-jump or unassisted table, then indexes it by medium and then by launch kind.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Movement
{
    /// <summary>
    /// Vertical speeds and gravity for Samus, looked up by liquid medium.
    /// </summary>
    internal static partial class SamusVerticalMotion
    {
        internal static UnsignedSixteenSixteen BombJump(SamusLiquidMedium medium) =>
            InMedium(SamusVerticalMotionDefinitions.BombJumpSpeeds, medium);

        internal static UnsignedSixteenSixteen Knockback(SamusLiquidMedium medium) =>
            InMedium(SamusVerticalMotionDefinitions.KnockbackSpeeds, medium);

        /// <summary>
        /// Launch speed for the medium and kind, taken from the high-jump or the
        /// unassisted table.
        /// </summary>
        internal static UnsignedSixteenSixteen Launch(SamusLiquidMedium medium,
            bool highJump, SamusLaunchKind kind) =>
            (highJump ? SamusVerticalMotionDefinitions.HighJumpLaunchSpeeds :
                SamusVerticalMotionDefinitions.UnassistedLaunchSpeeds)[medium][kind];

        /// <summary>
        /// Gravity uses the same single-key medium lookup as the speeds, so each medium maps to one
        /// gravity value.
        /// </summary>
        internal static UnsignedSixteenSixteen Gravity(SamusLiquidMedium medium) =>
            InMedium(SamusVerticalMotionDefinitions.Gravities, medium);

        /// <summary>
        /// A plain indexer lookup. The result for a medium missing from the table is left to
        /// IdentityTable.
        /// </summary>
        private static UnsignedSixteenSixteen InMedium(
            IdentityTable<SamusLiquidMedium, UnsignedSixteenSixteen> table, SamusLiquidMedium medium) =>
            table[medium];

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Samus.Movement.SamusVerticalMotion))) return;
            __registry.Name(typeof(global::SuperMetroid.Core.Samus.Movement.SamusVerticalMotion), new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusVerticalMotion", []));
        }
    }
}
