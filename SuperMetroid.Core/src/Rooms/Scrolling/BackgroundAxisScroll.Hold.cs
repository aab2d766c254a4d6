using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Rooms.Scrolling;

public partial record BackgroundAxisScroll
{
        /// <summary>Background does not move with the camera in the mapped dimension.</summary>
        /// <para>Does not set backgroundPosition.</para>
        public sealed partial record Hold : BackgroundAxisScroll
        {
                /// <summary>
                /// Always null, whatever the foreground position, so this mode never yields a
                /// background position.
                /// </summary>
                internal override int? BackgroundPositionFor(int foregroundPosition) => null;
        }
}
