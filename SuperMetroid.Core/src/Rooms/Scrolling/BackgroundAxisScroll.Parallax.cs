using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Rooms.Scrolling;

public partial record BackgroundAxisScroll
{
        /// <summary>Background scrolls at a rate relative to the foreground.</summary>
        /// <para>Sets backgroundPosition = floor(foregroundPosition * Rate).</para>
        /// <param name="Rate">Rate argument for <see cref="BackgroundAxisScroll"/>.</param>
        public sealed partial record Parallax(ParallaxRate Rate) : BackgroundAxisScroll
        {
                /// <summary>
                /// The mapping is left wholly to Rate; this record adds no offset or clamping of
                /// its own.
                /// </summary>
                internal override int? BackgroundPositionFor(int foregroundPosition)
                        => Rate.Trail(foregroundPosition);
        }
}
