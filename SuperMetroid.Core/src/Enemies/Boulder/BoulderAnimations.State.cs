/*
 * Builds the boulder's two rolling animations once, in the static constructor, and exposes them to
 * a state graph registry. RollingLeft holds the backward-turning frames, and Segments maps Left
 * and Right to their beat sequences. StartingAt wraps each whole segment in a looping animation,
 * which StartingWith looks up. __StateRegister names the class, registers the types its properties
 * are built from, and then catalogs the three properties by name.
 */
using System.Collections.Concurrent;
using System.Collections.Frozen;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using SuperMetroid.Core;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Boulder
{
    internal static partial class BoulderAnimations
    {
        private static readonly bool __StateCatalogInitialized;
        /// <summary>
        /// Updates each frame is held: with eight frames, one full turn of the boulder takes 8 × 8
        /// = 64 updates.
        /// </summary>
        private const int TurnUpdates = 8;
        /// <summary>
        /// Kept as its own property so that the Left segment can reuse this array and the catalog
        /// can list it by name.
        /// </summary>
        private static AnimationBeat<EnemyFrameId, NoAnimationCue>.Unpaused[] RollingLeft { get; }
        internal static AnimationSegments<BoulderSegment, EnemyFrameId, NoAnimationCue> Segments { get; }
        internal static Dictionary<BoulderSegment, Animation<BoulderSegment>> StartingAt { get; }
        /// <summary>
        /// Rolling left turns the boulder back through its eighths, rolling right forward through
        /// them, TurnUpdates each; both loop.
        /// </summary>
        static BoulderAnimations()
        {
            // The frames run from 0 down through 315 to 45, so the angle falls by 45 at each beat.
            // Each frame is cast to Unpaused so that the collection expression can fill an
            // Unpaused array.
            RollingLeft = [.. new[] { EnemyFrameId.BoulderTurned0, EnemyFrameId.BoulderTurned315, EnemyFrameId.BoulderTurned270, EnemyFrameId.BoulderTurned225, EnemyFrameId.BoulderTurned180, EnemyFrameId.BoulderTurned135, EnemyFrameId.BoulderTurned90, EnemyFrameId.BoulderTurned45 }
                .Select(frame => (AnimationBeat<EnemyFrameId, NoAnimationCue>.Unpaused)new AnimationBeat<EnemyFrameId, NoAnimationCue>.Frame(frame, TurnUpdates))];
            // Left reuses the RollingLeft array. Right lists the same eight frames in rising
            // order, so the two segments turn in opposite directions at the same speed.
            Segments = new(new Dictionary<BoulderSegment, AnimationBeat<EnemyFrameId, NoAnimationCue>[]>
            {
                [BoulderSegment.Left] = RollingLeft,
                [BoulderSegment.Right] = [.. new[] { EnemyFrameId.BoulderTurned0, EnemyFrameId.BoulderTurned45, EnemyFrameId.BoulderTurned90, EnemyFrameId.BoulderTurned135, EnemyFrameId.BoulderTurned180, EnemyFrameId.BoulderTurned225, EnemyFrameId.BoulderTurned270, EnemyFrameId.BoulderTurned315 }
                    .Select(frame => new AnimationBeat<EnemyFrameId, NoAnimationCue>.Frame(frame, TurnUpdates))],
            });
            // Each animation plays one whole segment and then repeats it. A boulder therefore
            // keeps turning one way until a different entry is chosen.
            StartingAt = new()
            {
                [BoulderSegment.Left] = Animation<BoulderSegment>.Looping([Segments.Whole(BoulderSegment.Left)]),
                [BoulderSegment.Right] = Animation<BoulderSegment>.Looping([Segments.Whole(BoulderSegment.Right)]),
            };
        }

        /// <summary>
        /// Left and Right are the only keys filled by the static constructor.
        /// </summary>
        internal static Animation<BoulderSegment> StartingWith(BoulderSegment segment)
        {
            // Throws KeyNotFoundException for a segment that has no entry in StartingAt.
            return StartingAt[segment];
        }
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            // When Begin returns false, this method registers no name, types or catalog for the
            // class.
            if (!__registry.Begin(typeof(BoulderAnimations))) return;
            __registry.Name(typeof(BoulderAnimations), new StateGraphName(@"SuperMetroid.Core.Enemies.Boulder.BoulderAnimations"));
            // Element and value types are registered before the arrays, segment tables and
            // dictionary built from them.
            __registry.Enum<EnemyFrameId>(new StateGraphName(@"SuperMetroid.Core.Enemies.Artwork.EnemyFrameId"), false);
            __registry.Enum<NoAnimationCue>(new StateGraphName(@"SuperMetroid.Core.Animation.NoAnimationCue"), false);
            AnimationBeat<EnemyFrameId, NoAnimationCue>.Unpaused.__StateRegister(__registry);
            __registry.Array<AnimationBeat<EnemyFrameId, NoAnimationCue>.Unpaused>();
            __registry.Enum<BoulderSegment>(new StateGraphName(@"SuperMetroid.Core.Enemies.Boulder.BoulderSegment"), false);
            AnimationSegments<BoulderSegment, EnemyFrameId, NoAnimationCue>.__StateRegister(__registry);
            Animation<BoulderSegment>.__StateRegister(__registry);
            __registry.Dictionary<BoulderSegment, Animation<BoulderSegment>>();
            __registry.Enum<EnemyFrameId>(new StateGraphName(@"SuperMetroid.Core.Enemies.Artwork.EnemyFrameId"), false);
            __registry.Enum<NoAnimationCue>(new StateGraphName(@"SuperMetroid.Core.Animation.NoAnimationCue"), false);
            AnimationBeat<EnemyFrameId, NoAnimationCue>.Unpaused.__StateRegister(__registry);
            __registry.Array<AnimationBeat<EnemyFrameId, NoAnimationCue>.Unpaused>();
            __registry.Enum<BoulderSegment>(new StateGraphName(@"SuperMetroid.Core.Enemies.Boulder.BoulderSegment"), false);
            AnimationSegments<BoulderSegment, EnemyFrameId, NoAnimationCue>.__StateRegister(__registry);
            Animation<BoulderSegment>.__StateRegister(__registry);
            __registry.Dictionary<BoulderSegment, Animation<BoulderSegment>>();
            // Runs after every member type is registered. The lambdas read the properties only
            // when invoked, and the catalog names must stay in step with the property names.
            __registry.Catalog(typeof(BoulderAnimations), new StateGraphName(@"SuperMetroid.Core.Enemies.Boulder.BoulderAnimations"), new StateGraphCatalogMember(@"RollingLeft", () => RollingLeft), new StateGraphCatalogMember(@"Segments", () => Segments), new StateGraphCatalogMember(@"StartingAt", () => StartingAt));
        }
    }
}
