using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

// A Speed Boosted jump's starting vertical speed: the jump speed with the extra run speed added part by part,
// the run speed's whole pixels halved first.
internal static partial class SpeedBoosterJumpBonus
{
    /// <summary>
    /// Only the run speed is halved, and only its whole pixels; its fraction and the whole jump
    /// speed go into the sum unchanged.
    /// </summary>
    internal static UnsignedSixteenSixteen Boosted(UnsignedSixteenSixteen jumpSpeed, UnsignedSixteenSixteen extraRunSpeed) =>
        jumpSpeed.AddedPartwise(extraRunSpeed.WithWholePixelsHalved());

    #region State graph

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(SpeedBoosterJumpBonus))) return;
        __registry.Name(typeof(SpeedBoosterJumpBonus), new StateGraphName("SuperMetroid.Core.Compatibility.SpeedBoosterJumpBonus", Array.Empty<Type>()));
    }

    #endregion
}
