using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Frontend.Pause;

/// <summary>The captured face living for one disclosure window.</summary>
/// <remarks>
/// <para>Describes itself in two steps. <see cref="__StateRegister(IStateGraphRegistry)"/>
/// registers this type and the <see cref="ReserveTankMode"/> it reads once;
/// <see cref="__StateWriteOwn_SuperMetroid_Core_Frontend_Pause_ShownReserveDisplay(IStateGraphWriter)"/> then names the
/// enum as a member without repeating its registration.</para>
/// </remarks>
internal sealed partial record ShownReserveDisplay(ReserveTankMode Mode, int Supply) : IStateGraphNode
{
    /// <summary>Returns the three supply digits, most significant first.</summary>
    /// <returns>The hundreds, tens, and units digits.</returns>
    internal int[] Digits() => [Supply / 100, Supply % 100 / 10, Supply % 10];
}
