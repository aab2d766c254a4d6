using System;
using System.Collections.Generic;

using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Enemies.Kago
{
    internal static partial class KagoAnimations
    {
        internal static AnimationSegments<KagoSegment, EnemyFrameId, NoAnimationCue> Segments { get; } = new((
            new Dictionary<KagoSegment, AnimationBeat<EnemyFrameId, NoAnimationCue>[]>
            {
                [KagoSegment.Slow] = Pulsing(10),
                [KagoSegment.Fast] = Pulsing(3)
            }));
        internal static Animation<KagoSegment> StartingWith(KagoSegment segment) => StartingAt[segment];
        internal static Dictionary<KagoSegment, Animation<KagoSegment>> StartingAt { get; } = new()
        {
            [KagoSegment.Slow] = Animation<KagoSegment>.Looping([Segments.Whole(KagoSegment.Slow)]),
            [KagoSegment.Fast] = Animation<KagoSegment>.Looping([Segments.Whole(KagoSegment.Fast)])
        };
        private static AnimationBeat<EnemyFrameId, NoAnimationCue>[] Pulsing(int updates) =>
        [
            Show(EnemyFrameId.KagoHiveAtRest, updates),
            Show(EnemyFrameId.KagoHiveSwelling, updates),
            Show(EnemyFrameId.KagoHiveSwollen, updates),
            Show(EnemyFrameId.KagoHiveSwelling, updates)
        ];
        private static AnimationBeat<EnemyFrameId, NoAnimationCue> Show(EnemyFrameId frame, int duration) =>
            new AnimationBeat<EnemyFrameId, NoAnimationCue>.Frame(frame, duration);
        #region __state_generated__ — maintained by SuperMetroid.Core.StateGraph (do not edit)
        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Kago.KagoAnimations))) return;
            __registry.Name(typeof(global::SuperMetroid.Core.Enemies.Kago.KagoAnimations), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Kago.KagoAnimations", global::System.Array.Empty<global::System.Type>()));
            __registry.Enum<global::SuperMetroid.Core.Enemies.Kago.KagoSegment>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Kago.KagoSegment", global::System.Array.Empty<global::System.Type>()), false);
            __registry.Enum<global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId", global::System.Array.Empty<global::System.Type>()), false);
            __registry.Enum<global::SuperMetroid.Core.Animation.NoAnimationCue>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Animation.NoAnimationCue", global::System.Array.Empty<global::System.Type>()), false);
            global::SuperMetroid.Core.Animation.AnimationSegments<global::SuperMetroid.Core.Enemies.Kago.KagoSegment, global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId, global::SuperMetroid.Core.Animation.NoAnimationCue>.__StateRegister(__registry);
            global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Enemies.Kago.KagoSegment>.__StateRegister(__registry);
            __registry.Dictionary<global::SuperMetroid.Core.Enemies.Kago.KagoSegment, global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Enemies.Kago.KagoSegment>>();
            __registry.Enum<global::SuperMetroid.Core.Enemies.Kago.KagoSegment>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Kago.KagoSegment", global::System.Array.Empty<global::System.Type>()), false);
            __registry.Enum<global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId", global::System.Array.Empty<global::System.Type>()), false);
            __registry.Enum<global::SuperMetroid.Core.Animation.NoAnimationCue>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Animation.NoAnimationCue", global::System.Array.Empty<global::System.Type>()), false);
            global::SuperMetroid.Core.Animation.AnimationSegments<global::SuperMetroid.Core.Enemies.Kago.KagoSegment, global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId, global::SuperMetroid.Core.Animation.NoAnimationCue>.__StateRegister(__registry);
            global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Enemies.Kago.KagoSegment>.__StateRegister(__registry);
            __registry.Dictionary<global::SuperMetroid.Core.Enemies.Kago.KagoSegment, global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Enemies.Kago.KagoSegment>>();
            __registry.Catalog(typeof(global::SuperMetroid.Core.Enemies.Kago.KagoAnimations), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Kago.KagoAnimations", global::System.Array.Empty<global::System.Type>()), new global::SuperMetroid.Core.StateGraphCatalogMember("Segments", () => Segments), new global::SuperMetroid.Core.StateGraphCatalogMember("StartingAt", () => StartingAt));
        }

        private static readonly bool __StateCatalogInitialized = global::SuperMetroid.Core.StateGraphCatalogInitializations.Mark(typeof(global::SuperMetroid.Core.Enemies.Kago.KagoAnimations));

        #endregion
    }
}
