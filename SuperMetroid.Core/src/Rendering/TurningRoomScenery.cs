/*
 * Pairs a pictured plane with its scroll offset as scenery for a turning room, and rejects a null
 * plane.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rendering
{
    public sealed partial record TurningRoomScenery
    {
        public Offset16<PlanePixels> Scroll { get; init; }
        /// <summary>
        /// The null check in init also applies when a with-expression replaces Plane, not just in
        /// the constructor.
        /// </summary>
        public PicturedPlane Plane { get; init => field = Ensure.NotNull(value, nameof(value)); }

        public TurningRoomScenery(PicturedPlane Plane, Offset16<PlanePixels> Scroll)
        {
            this.Scroll = Scroll;
            this.Plane = Ensure.NotNull(Plane, nameof(Plane));
        }

        public void Deconstruct(out PicturedPlane Plane, out Offset16<PlanePixels> Scroll)
        {
            Plane = this.Plane;
            Scroll = this.Scroll;
        }
    }
}
