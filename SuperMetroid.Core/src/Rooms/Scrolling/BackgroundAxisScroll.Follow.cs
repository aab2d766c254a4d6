using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Rooms.Scrolling;

public partial record BackgroundAxisScroll
{
        /// <summary>Background follows foreground in the mapped dimension.</summary>
        /// <para>Sets backgroundPosition = foregroundPosition.</para>
        public sealed partial record Follow : BackgroundAxisScroll
        {
                /// <summary>
                /// Identity mapping: a foreground position of 300 gives a background position of
                /// 300 on this axis.
                /// </summary>
                internal override int? BackgroundPositionFor(int foregroundPosition) => foregroundPosition;
        }
}
