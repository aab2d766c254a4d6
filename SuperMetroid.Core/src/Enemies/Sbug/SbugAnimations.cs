/*
 * Builds a table of eight wing-flap beat sequences, one per compass facing, and derives one
 * looping animation per facing from it, both set up when the type initializes. It then makes both
 * tables reachable through the state-graph catalog. Static initializers run in textual order, so
 * Segments must stay declared above StartingAt. StartingAt reads Segments.Whole for every distinct
 * facing, and a reversed order would let it see Segments still unset. Distinct drops repeated enum
 * values, because ToDictionary throws on a duplicate key.
 */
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
        /// <summary>The wing cycle for each of the eight facings.</summary>
        internal static AnimationSegments<CompassDirection, EnemyFrameId, NoAnimationCue> Segments { get; }
            = new(new Dictionary<CompassDirection, AnimationBeat<EnemyFrameId, NoAnimationCue>[]>
            {
                [CompassDirection.Right] = WingBeat(EnemyFrameId.SbugFacingRightWingsUp, EnemyFrameId.SbugFacingRightWingsLevel, EnemyFrameId.SbugFacingRightWingsDown),
                [CompassDirection.UpRight] = WingBeat(EnemyFrameId.SbugFacingUpRightWingsUp, EnemyFrameId.SbugFacingUpRightWingsLevel, EnemyFrameId.SbugFacingUpRightWingsDown),
                [CompassDirection.Up] = WingBeat(EnemyFrameId.SbugFacingUpWingsUp, EnemyFrameId.SbugFacingUpWingsLevel, EnemyFrameId.SbugFacingUpWingsDown),
                [CompassDirection.UpLeft] = WingBeat(EnemyFrameId.SbugFacingUpLeftWingsUp, EnemyFrameId.SbugFacingUpLeftWingsLevel, EnemyFrameId.SbugFacingUpLeftWingsDown),
                [CompassDirection.Left] = WingBeat(EnemyFrameId.SbugFacingLeftWingsUp, EnemyFrameId.SbugFacingLeftWingsLevel, EnemyFrameId.SbugFacingLeftWingsDown),
                [CompassDirection.DownLeft] = WingBeat(EnemyFrameId.SbugFacingDownLeftWingsUp, EnemyFrameId.SbugFacingDownLeftWingsLevel, EnemyFrameId.SbugFacingDownLeftWingsDown),
                [CompassDirection.Down] = WingBeat(EnemyFrameId.SbugFacingDownWingsUp, EnemyFrameId.SbugFacingDownWingsLevel, EnemyFrameId.SbugFacingDownWingsDown),
                [CompassDirection.DownRight] = WingBeat(EnemyFrameId.SbugFacingDownRightWingsUp, EnemyFrameId.SbugFacingDownRightWingsLevel, EnemyFrameId.SbugFacingDownRightWingsDown)
            });

        /// <summary>Each facing's wing cycle, looping.</summary>
        internal static Dictionary<CompassDirection, Animation<CompassDirection>> StartingAt { get; }
            = Enum.GetValues<CompassDirection>().Distinct().ToDictionary(
                facing => facing,
                facing => Animation<CompassDirection>.Looping([Segments.Whole(facing)]));

        /// <summary>
        /// Declared after Segments and StartingAt, so this marking call runs only once both tables
        /// exist, since static initializers run top to bottom when the type initializes.
        /// </summary>
        private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(SbugAnimations));

        /// <summary>
        /// Each loop is four beats of 5, 20 in total, with the first frame shown twice: up, level,
        /// up, down.
        /// </summary>
        private static AnimationBeat<EnemyFrameId, NoAnimationCue>[] WingBeat(
            EnemyFrameId wingsUp,
            EnemyFrameId wingsLevel,
            EnemyFrameId wingsDown)
        {
            // Each call returns a new array, so every facing in Segments owns its own beat list.
            // With four durations of 5, the up frame fills positions 0–4 and 10–14 of every
            // 20-unit loop.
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
            return StartingAt[segment];
        }

        /// <summary>
        /// Shorthand that keeps WingBeat to one frame and duration per line; every beat it makes is
        /// a plain Frame beat with no cue.
        /// </summary>
        private static AnimationBeat<EnemyFrameId, NoAnimationCue> Show(EnemyFrameId frame, int duration)
        {
            return new AnimationBeat<EnemyFrameId, NoAnimationCue>.Frame(frame, duration);
        }

        /// <summary>
        /// Registers the type's name, the three enums and the generic animation types its members
        /// use. It then catalogs Segments and StartingAt so the registry can reach both tables;
        /// nothing is registered when Begin returns false.
        /// </summary>
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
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
            // The static lambdas capture nothing and read the properties only when the catalog
            // invokes them, so nothing is read at registration time.
            __registry.Catalog(typeof(SbugAnimations), new StateGraphName("SuperMetroid.Core.Enemies.Sbug.SbugAnimations"), new StateGraphCatalogMember("Segments", static () => Segments), new StateGraphCatalogMember("StartingAt", static () => StartingAt));
        }
    }
}
