using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Areas.Ceres;

/// <summary>How a Ceres steam column moves a frame.</summary>
internal abstract partial record CeresSteamMotion
{
    /// <summary>
    /// A private constructor lets only the nested records derive, so a motion is always one of
    /// these two kinds.
    /// </summary>
    private CeresSteamMotion() { }

    /// <summary>Moves the column's place for one frame.</summary>
    internal abstract void Move(RoomEnemyPlace place);

    internal sealed partial record HoldsItsPlace : CeresSteamMotion
    {
        /// <summary>
        /// The private constructors allow no other instance, so every holding column shares this
        /// one.
        /// </summary>
        internal static HoldsItsPlace Instance { get; } = new();

        private HoldsItsPlace(HoldsItsPlace original)
            : base(original) { }

        private HoldsItsPlace() { }

        internal override void Move(RoomEnemyPlace place)
        {
            // A column whose way is to hold its place: it never leaves it.
        }
    }

    /// <summary>The column carried around the elevator shaft's turn: it is drawn where the shaft's
    /// transform puts its place.</summary>
    internal sealed partial record RidesShaftTurn(CeresElevatorShaftRoomMainState Shaft) : CeresSteamMotion
    {
        /// <summary>The shaft the column rides.</summary>
        public CeresElevatorShaftRoomMainState Shaft { get; init; } = Shaft;

        private RidesShaftTurn(RidesShaftTurn original)
            : base(original) => Shaft = original.Shaft;

        internal override void Move(RoomEnemyPlace place)
        {
            var position = Ensure.NotNull(place, nameof(place)).Position.Whole;
            // Only the draw offset changes; the place's own position stays put. E.g. (10,4) turned
            // to (12,7) draws at offset (2,3).
            place.DrawOffset = Shaft.Transform.Transform(position) - position;
        }
    }
}
