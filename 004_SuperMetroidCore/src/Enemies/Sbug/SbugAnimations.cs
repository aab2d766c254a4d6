using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Sbug
{
    /// <summary>
    ///     Provides compass-keyed fluttering-wing loops for Sbug gameplay and
    ///     artwork.
    /// </summary>
    internal static partial class SbugAnimations
    {
        /// <summary>Gets the four-beat wing cycle for every starting direction.</summary>
        internal static AnimationSegments<CompassDirection, EnemyFrameId, NoAnimationCue> Segments { get; }
            = AnimationSegments<CompassDirection, EnemyFrameId, NoAnimationCue>.From(
                [
                    new AnimationSegment<CompassDirection, EnemyFrameId, NoAnimationCue>(
                        key: CompassDirection.Up,
                        CompassDirection.Up,
                        beats: WingBeat(
                            EnemyFrameId.SbugWingUp,
                            EnemyFrameId.SbugWingLevel,
                            EnemyFrameId.SbugWingDown)),
                    new AnimationSegment<CompassDirection, EnemyFrameId, NoAnimationCue>(
                        key: CompassDirection.Right,
                        CompassDirection.Right,
                        beats: WingBeat(
                            EnemyFrameId.SbugWingDown,
                            EnemyFrameId.SbugWingLevel,
                            EnemyFrameId.SbugWingUp)),
                    new AnimationSegment<CompassDirection, EnemyFrameId, NoAnimationCue>(
                        key: CompassDirection.Down,
                        CompassDirection.Down,
                        beats: WingBeat(
                            EnemyFrameId.SbugWingLevel,
                            EnemyFrameId.SbugWingUp,
                            EnemyFrameId.SbugWingDown)),
                    new AnimationSegment<CompassDirection, EnemyFrameId, NoAnimationCue>(
                        key: CompassDirection.Left,
                        CompassDirection.Left,
                        beats: WingBeat(
                            EnemyFrameId.SbugWingUp,
                            EnemyFrameId.SbugWingLevel,
                            EnemyFrameId.SbugWingDown)),
                ]);

        /// <summary>Gets each initial orientation's cyclic traversal.</summary>
        internal static Dictionary<CompassDirection, Animation<CompassDirection>> StartingAt { get; }
            = Segments.Animations();

        /// <summary>
        /// Static initializers run in textual order: Segments is built first, StartingAt is derived
        /// from it, and Mark runs last. StartingAt must therefore stay below Segments.
        /// </summary>
        private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(SbugAnimations));

        /// <summary>
        /// Each loop is four beats of 5, 20 in total, with the first frame shown twice: up, level,
        /// up, down. The Right entry therefore plays down, level, down, up.
        /// </summary>
        private static AnimationBeat<EnemyFrameId, NoAnimationCue>[] WingBeat(
            EnemyFrameId wingsUp,
            EnemyFrameId wingsLevel,
            EnemyFrameId wingsDown)
        {
            return
            [
                Show(wingsUp, 5),
                Show(wingsLevel, 5),
                Show(wingsUp, 5),
                Show(wingsDown, 5),
            ];
        }

        /// <summary>Selects the cyclic animation beginning at one compass side.</summary>
        /// <param name="segment">The body side at which playback should begin.</param>
        /// <returns>The shared cyclic animation descriptor for that side.</returns>
        internal static Animation<CompassDirection> StartingWith(CompassDirection segment)
        {
            // Dictionary indexing throws KeyNotFoundException for a direction with no entry.
            // Segments defines entries for Up, Right, Down and Left.
            return StartingAt[segment];
        }

        private static AnimationBeat<EnemyFrameId, NoAnimationCue> Show(EnemyFrameId frame, int duration)
        {
            return new AnimationBeat<EnemyFrameId, NoAnimationCue>.Frame(frame, duration);
        }

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            // When Begin returns false, nothing below is registered.
            if (!__registry.Begin(typeof(SbugAnimations)))
            {
                return;
            }
            __registry.Name(typeof(SbugAnimations), new StateGraphName("SuperMetroid.Core.Enemies.Sbug.SbugAnimations"));
            __registry.Enum<CompassDirection>(new StateGraphName("SuperMetroid.Core.Spatial.CompassDirection"));
            __registry.Enum<EnemyFrameId>(new StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId"));
            __registry.Enum<NoAnimationCue>(new StateGraphName("SuperMetroid.Core.Animation.NoAnimationCue"));
            AnimationSegments<CompassDirection, EnemyFrameId, NoAnimationCue>.__StateRegister(__registry);
            Animation<CompassDirection>.__StateRegister(__registry);
            __registry.Dictionary<CompassDirection, Animation<CompassDirection>>();
            __registry.Enum<CompassDirection>(new StateGraphName("SuperMetroid.Core.Spatial.CompassDirection"));
            __registry.Enum<EnemyFrameId>(new StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId"));
            __registry.Enum<NoAnimationCue>(new StateGraphName("SuperMetroid.Core.Animation.NoAnimationCue"));
            AnimationSegments<CompassDirection, EnemyFrameId, NoAnimationCue>.__StateRegister(__registry);
            Animation<CompassDirection>.__StateRegister(__registry);
            __registry.Dictionary<CompassDirection, Animation<CompassDirection>>();
            // The catalog lambdas read Segments and StartingAt when called, so they return the
            // instances built during static initialization.
            __registry.Catalog(typeof(SbugAnimations), new StateGraphName("SuperMetroid.Core.Enemies.Sbug.SbugAnimations"), new StateGraphCatalogMember("Segments", static () => Segments), new StateGraphCatalogMember("StartingAt", static () => StartingAt));
        }
    }
}
