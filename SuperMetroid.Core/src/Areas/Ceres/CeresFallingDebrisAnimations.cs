/*
 * Builds the two fixed animations for falling debris pieces, one for the Light segment and one for
 * the Dark segment. Each is a single held frame showing the matching look. Segments maps each
 * segment to its list of beats. StartingAt wraps each segment's whole run into an Animation that
 * ends with AnimationEnd.Holds, and StartingWith looks that animation up by segment.
 * __StateRegister describes the enum, animation and map types to a state-graph registry, then
 * catalogs both static members by name.
 */
#pragma warning disable 105
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;
#pragma warning restore 105

namespace SuperMetroid.Core.Areas.Ceres;

internal static partial class CeresFallingDebrisAnimations
{
    /// <summary>
    /// Each segment has exactly one beat, and that beat is a held frame, so there is nothing to
    /// advance: the look chosen for a piece stays the same once it is shown.
    /// </summary>
    internal static UnpausedAnimationSegments<CeresFallingDebrisSegment, CeresFallingDebrisLook, NoAnimationCue> Segments { get; } = new (new Dictionary<CeresFallingDebrisSegment, AnimationBeat<CeresFallingDebrisLook, NoAnimationCue>.Unpaused[]>
    {
        [CeresFallingDebrisSegment.Light] = [Hold(CeresFallingDebrisLook.Light)],
        [CeresFallingDebrisSegment.Dark] = [Hold(CeresFallingDebrisLook.Dark)],
    });

    /// <summary>
    /// Static field initializers run in textual order, so this must stay below Segments. If it were
    /// moved above, Segments.Whole would run while Segments is still null.
    /// </summary>
    internal static IReadOnlyDictionary<CeresFallingDebrisSegment, Animation<CeresFallingDebrisSegment>> StartingAt { get; } = new Dictionary<CeresFallingDebrisSegment, Animation<CeresFallingDebrisSegment>>
    {
        [CeresFallingDebrisSegment.Light] = new ([Segments.Whole(CeresFallingDebrisSegment.Light)], AnimationEnd.Holds),
        [CeresFallingDebrisSegment.Dark] = new ([Segments.Whole(CeresFallingDebrisSegment.Dark)], AnimationEnd.Holds),
    };
    /// <summary>
    /// Calls Mark with this type as part of static initialization. The bool result is only held so
    /// that the call has a field initializer to run in.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(CeresFallingDebrisAnimations));

    /// <summary>
    /// A Dictionary indexer throws KeyNotFoundException for a missing key, and only Light and Dark
    /// are present, so any other segment value fails here.
    /// </summary>
    internal static Animation<CeresFallingDebrisSegment> StartingWith(CeresFallingDebrisSegment segment) => StartingAt[segment];

    private static AnimationBeat<CeresFallingDebrisLook, NoAnimationCue>.Unpaused Hold(CeresFallingDebrisLook look) => new AnimationBeat<CeresFallingDebrisLook, NoAnimationCue>.HeldFrame(look);
    /// <summary>
    /// An explicit static constructor removes beforefieldinit, so the field initializers above run
    /// exactly when the class is first used, in their written order.
    /// </summary>
    static CeresFallingDebrisAnimations() { }
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(CeresFallingDebrisAnimations)))
        {
            return;
        }
        __registry.Name(typeof(CeresFallingDebrisAnimations), new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresFallingDebrisAnimations"));
        __registry.Enum<CeresFallingDebrisSegment>(new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresFallingDebrisSegment"), false);
        __registry.Enum<CeresFallingDebrisLook>(new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresFallingDebrisLook"), false);
        __registry.Enum<NoAnimationCue>(new StateGraphName("SuperMetroid.Core.Animation.NoAnimationCue"), false);
        UnpausedAnimationSegments<CeresFallingDebrisSegment, CeresFallingDebrisLook, NoAnimationCue>.__StateRegister(__registry);
        Animation<CeresFallingDebrisSegment>.__StateRegister(__registry);
        __registry.Map<CeresFallingDebrisSegment, Animation<CeresFallingDebrisSegment>>();
        __registry.Enum<CeresFallingDebrisSegment>(new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresFallingDebrisSegment"), false);
        __registry.Enum<CeresFallingDebrisLook>(new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresFallingDebrisLook"), false);
        __registry.Enum<NoAnimationCue>(new StateGraphName("SuperMetroid.Core.Animation.NoAnimationCue"), false);
        UnpausedAnimationSegments<CeresFallingDebrisSegment, CeresFallingDebrisLook, NoAnimationCue>.__StateRegister(__registry);
        Animation<CeresFallingDebrisSegment>.__StateRegister(__registry);
        __registry.Map<CeresFallingDebrisSegment, Animation<CeresFallingDebrisSegment>>();
        // Each catalog member gets a getter that reads the live static value when called, not a
        // copy taken at registration time.
        __registry.Catalog(typeof(CeresFallingDebrisAnimations), new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresFallingDebrisAnimations"),
            new StateGraphCatalogMember("Segments", () => Segments),
            new StateGraphCatalogMember("StartingAt", () => StartingAt));
    }
}
