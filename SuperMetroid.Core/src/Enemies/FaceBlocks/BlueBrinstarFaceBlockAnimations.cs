/*
 * Defines the Blue Brinstar face block's three animation segments as frame tables, and wraps each
 * one as a prebuilt animation that callers start by segment. StartingWith looks the animation up
 * in StartingAt, and StartingAt is built from Segments. Static property initialisers run in the
 * order they are written, so Segments must stay above StartingAt or the Whole calls would see no
 * table. __StateRegister describes this class, the enums it uses, its segment and animation types
 * and its dictionary type to a state-graph registry, and exposes Segments and StartingAt as
 * catalog members.
 */
#nullable disable annotations
#pragma warning disable CS0108, CS0109, CS1591, IDE0040, IDE0079
namespace SuperMetroid.Core.Enemies.FaceBlocks
{
    using System = global::System;
    using SuperMetroid.Core.Animation;
    using SuperMetroid.Core.Enemies.Artwork;
    internal static partial class BlueBrinstarFaceBlockAnimations
    {
        /// <summary>
        /// Maps each segment to its beats. Show makes a timed Frame beat and Hold makes a HeldFrame
        /// beat that has no duration. The two Samus segments show the neutral frame, then a
        /// glancing frame, then a looking frame. For example, SamusLeft spends 48 + 16 + 16 = 80
        /// units of duration across its three beats. LookingAhead is a single held neutral frame.
        /// </summary>
        internal static SuperMetroid.Core.Animation.AnimationSegments<BlueBrinstarFaceBlockSegment, global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId, global::SuperMetroid.Core.Animation.NoAnimationCue> Segments { get; } = new(new global::System.Collections.Generic.Dictionary<global::SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockSegment, global::SuperMetroid.Core.Animation.AnimationBeat<global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId, global::SuperMetroid.Core.Animation.NoAnimationCue>[]>
        {
            // SamusLeft and SamusRight differ only in the direction of their last two frames, and
            // both start from the same neutral frame used by LookingAhead.
            [BlueBrinstarFaceBlockSegment.SamusLeft] =
            [
                Show(EnemyFrameId.FaceBlockNeutral, 48),
                Show(EnemyFrameId.BlueBrinstarFaceBlockGlancingLeft, 16),
                Show(EnemyFrameId.BlueBrinstarFaceBlockLookingLeft, 16),
            ],
            [BlueBrinstarFaceBlockSegment.SamusRight] =
            [
                Show(EnemyFrameId.FaceBlockNeutral, 48),
                Show(EnemyFrameId.BlueBrinstarFaceBlockGlancingRight, 16),
                Show(EnemyFrameId.BlueBrinstarFaceBlockLookingRight, 16),
            ],
            [BlueBrinstarFaceBlockSegment.LookingAhead] =
            [
                Hold(EnemyFrameId.FaceBlockNeutral),
            ],
        });
        /// <summary>
        /// Has one entry for each of the three segments. Each animation plays only the whole of its
        /// own segment and is built with AnimationEnd.Holds as its end. Adding a segment to
        /// Segments without adding it here leaves StartingWith unable to start it.
        /// </summary>
        internal static System.Collections.Generic.Dictionary<global::SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockSegment, global::SuperMetroid.Core.Animation.Animation<BlueBrinstarFaceBlockSegment>> StartingAt { get; } = new() { [BlueBrinstarFaceBlockSegment.SamusLeft] = new([Segments.Whole(BlueBrinstarFaceBlockSegment.SamusLeft)], AnimationEnd.Holds), [BlueBrinstarFaceBlockSegment.SamusRight] = new([Segments.Whole(BlueBrinstarFaceBlockSegment.SamusRight)], AnimationEnd.Holds), [BlueBrinstarFaceBlockSegment.LookingAhead] = new([Segments.Whole(BlueBrinstarFaceBlockSegment.LookingAhead)], AnimationEnd.Holds), };
        /// <summary>
        /// Returns the shared prebuilt animation through the dictionary indexer, so a segment with
        /// no entry throws KeyNotFoundException.
        /// </summary>
        internal static SuperMetroid.Core.Animation.Animation<BlueBrinstarFaceBlockSegment> StartingWith(BlueBrinstarFaceBlockSegment segment) { return StartingAt[segment]; }
        /// <summary>
        /// Builds a beat that keeps showing the given frame, with no duration attached.
        /// </summary>
        static AnimationBeat<EnemyFrameId, NoAnimationCue> Hold(EnemyFrameId frame) { return new AnimationBeat<EnemyFrameId, NoAnimationCue>.HeldFrame(frame); }
        /// <summary>
        /// Builds a beat that shows the frame for the given duration before playback moves on.
        /// </summary>
        static AnimationBeat<EnemyFrameId, NoAnimationCue> Show(EnemyFrameId frame, int duration) { return new AnimationBeat<EnemyFrameId, NoAnimationCue>.Frame(frame, duration); }
        /// <summary>
        /// Registers this class's state-graph description. If Begin returns false, the method
        /// returns before anything is registered, so the rest runs only when the registry accepts
        /// the type.
        /// </summary>
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockAnimations)))
            {
                return;
            }

            __registry.Name(typeof(global::SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockAnimations), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockAnimations"));
            __registry.Enum<global::SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockSegment>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockSegment"));
            __registry.Enum<global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId"));
            __registry.Enum<global::SuperMetroid.Core.Animation.NoAnimationCue>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Animation.NoAnimationCue"));
            global::SuperMetroid.Core.Animation.AnimationSegments<global::SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockSegment, global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId, global::SuperMetroid.Core.Animation.NoAnimationCue>.__StateRegister(__registry);
            global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockSegment>.__StateRegister(__registry);
            __registry.Dictionary<global::SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockSegment, global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockSegment>>();
            __registry.Enum<global::SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockSegment>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockSegment"));
            __registry.Enum<global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId"));
            __registry.Enum<global::SuperMetroid.Core.Animation.NoAnimationCue>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Animation.NoAnimationCue"));
            global::SuperMetroid.Core.Animation.AnimationSegments<global::SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockSegment, global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId, global::SuperMetroid.Core.Animation.NoAnimationCue>.__StateRegister(__registry);
            global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockSegment>.__StateRegister(__registry);
            __registry.Dictionary<global::SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockSegment, global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockSegment>>();
            // The catalog entries are lambdas, so the registry reads Segments and StartingAt when
            // it invokes them rather than at registration.
            __registry.Catalog(typeof(global::SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockAnimations), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockAnimations"), new global::SuperMetroid.Core.StateGraphCatalogMember[]
            {
                new global::SuperMetroid.Core.StateGraphCatalogMember(
                    "Segments",
                    () => global::SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockAnimations.Segments),
                new global::SuperMetroid.Core.StateGraphCatalogMember(
                    "StartingAt",
                    () => global::SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockAnimations.StartingAt),
            });
        }

        /// <summary>
        /// Calls Mark for this type as part of the class's static initialisation, which is the same
        /// step that builds Segments and StartingAt.
        /// </summary>
        static bool __StateCatalogInitialized = global::SuperMetroid.Core.StateGraphCatalogInitializations.Mark(typeof(global::SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockAnimations));
    }
}
