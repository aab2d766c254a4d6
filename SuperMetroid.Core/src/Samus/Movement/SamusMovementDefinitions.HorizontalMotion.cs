using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Movement;

public static partial class SamusMovementDefinitions
{
    /// <summary>
    /// The horizontal-motion constants of the walljump-to-jump
    /// descriptor: the per-wall-pixel relation by which a running
    /// launch owes an extra horizontal push.
    /// </summary>
    public static partial class HorizontalMotion
    {
        /// <summary>
        /// Only the type's name is registered, because the one field here is readonly and is set
        /// once when the class is initialized.
        /// </summary>
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            // When Begin declines, nothing further is registered for this type, so a second path
            // that reaches this method adds nothing.
            if (!__registry.Begin(typeof(HorizontalMotion))) return;
            __registry.Name(typeof(HorizontalMotion), new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusMovementDefinitions+HorizontalMotion", Array.Empty<Type>()));
        }

        /// <summary>
        /// Run steering: the sixteenth of a pixel a running launch adds
        /// to its horizontal push.
        /// </summary>
        public static readonly UnsignedSixteenSixteen ExtraRunAcceleration =
            UnsignedSixteenSixteen.FromPixelFraction(1, 16);
    }
}
