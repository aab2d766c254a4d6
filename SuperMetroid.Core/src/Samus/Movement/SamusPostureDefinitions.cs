namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// The constants of the morphing and crouching gestures, each one the
/// single value the routine writes two or more frames before the
/// posture changes, so that a clean-room reimplementation names why
/// Samus rides that far above the ground she then stands on.
/// </summary>
/// <remarks>
/// They are gesture constants of the pose catalogue, not members of
/// the records that spend them: one value, read in two routines, is
/// the data a copy would drift from.
/// </remarks>
public static partial class SamusPostureDefinitions
{
    /// <summary>
    /// Nine pixels of height given back on morphing from a standing
    /// start: <c>LibRunMorphMovement</c> subtracts this from the ball
    /// layer's Y the frame the standing pose's midair-airborne frame
    /// runs, so the morphing specials land as often as the standing
    /// specials do. Five more are dropped a frame before the standing
    /// special commits (<c>LibRunSpecialMovement</c>), exactly the
    /// number the "closed-hole post-stand" pass measures on the frame
    /// the crouched pose is committed. The ledger of everything
    /// authored about the morph routine is the file this one
    /// references.
    /// </summary>
    public const int MorphEntryDownwardPixels = 9;

    /// <summary>
    /// The five-pixel drop <see cref="MorphEntryDownwardPixels"/>
    /// builds on: fourteen if the two are summed, as the original
    /// segmentation summed them on the morph frame, and five is all
    /// that happens at once.
    /// </summary>
    public const int CrouchEntryDownwardPixels = 5;

    /// <summary>
    /// Both gesture constants are const, and their values are compiled into every reader, so only
    /// the type's name is registered.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(SamusPostureDefinitions))) return;
        __registry.Name(typeof(SamusPostureDefinitions), new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusPostureDefinitions", Array.Empty<Type>()));
    }
}
