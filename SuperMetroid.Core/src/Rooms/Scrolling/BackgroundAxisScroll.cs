namespace SuperMetroid.Core.Rooms.Scrolling;

// ── Background Scrolling ──────────────────────────────────────────────────────
//
// Upper-left background position rule:
//   - Following: background(p) = p
//   - Fixed:     background(p) = fixedBackgroundPosition
//   - Parallax:  background(p) = floor(p * rate)
//
// ──────────── Horizontal scroll programs ──────────────────────────────────────
//
// Left background X:
//   - Following: background(p) = p
//   - Fixed:     background(p) = fixedBackgroundPosition
//   - Parallax:  background(p) = floor(p * rate)
//
// Vertical scroll programs:
//
// Upper background Y scroll:
//   - Following: background(p) = p
//   - Fixed:     background(p) = fixedBackgroundPosition
//   - Parallax:  background(p) = floor(p * rate)

/// <summary>Background dimension control mode.</summary>
/// <para>Topological type: sum over the scroll-program modes.</para>
public abstract partial record BackgroundAxisScroll : IStateGraphNode
{
        /// <summary>
        /// Null means this mode yields no background position for the axis, as Hold does. Follow
        /// and Parallax return one derived from foregroundPosition.
        /// </summary>
        internal abstract int? BackgroundPositionFor(int foregroundPosition);

        /// <summary>
        /// Private, so only records nested in this partial type can derive, which keeps the modes
        /// closed to Follow, Hold and Parallax.
        /// </summary>
        private BackgroundAxisScroll()
        {
        }

        // ── Constructors for concrete modes ──────────────────────────────
        /// <summary>Creates a parallax background dimension control mode.</summary>
        /// <para>Topological map: Rate -> BackgroundAxisScroll.</para>
        /// <para>Sets backgroundPosition = floor(foregroundPosition * Rate).</para>
        public static BackgroundAxisScroll ParallaxAt(ParallaxRate rate)
                => new Parallax(rate);

        /// <summary>Background follows foreground in the mapped dimension.</summary>
        public static BackgroundAxisScroll FollowsForeground { get; } = new Follow();

        /// <summary>Background does not move with the camera in the mapped dimension.</summary>
        public static BackgroundAxisScroll Fixed { get; } = new Hold();
}
