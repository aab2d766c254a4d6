/*
 * Holds fixed timing values for the death sequence and for station mood music, plus a record of
 * Samus's state that a state-graph serializer writes and reads back. The two static definition
 * classes register only a name, since they have no instances to write. SamusSnapshot is an
 * init-only record of fourteen required properties. Its writer emits a fourteen-field block in
 * declaration order, and its reader constructor reads the same fields in the same order, so the
 * two must change together. Registering the snapshot also registers every enum it stores and its
 * position type.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Escape;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Samus.Abilities;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend;

/// <summary>Timing for the Samus death state (<c>Samus.asm</c> <c>$91B5E0</c> + <c>$91B619</c> timer <c>#$93</c> / <c>#$60</c>).</summary>
internal static partial class SamusDeathDefinitions
{
    /// <summary>Invariant death-fanfare delay (special-command $0E).</summary>
    public static MusicQueueDelay FanfareDelay { get; } = new(14);

    /// <summary>Music track queued when the timer hits zero.</summary>
    public const MusicTrack FanfareTrack = MusicTrack.SamusDeath;

    /// <summary>Fade sub-steps used before the hold/replay wait (<c>$93</c> frames total).</summary>
    public const int FadeParts = 7;

    /// <summary>
    /// Only a name is recorded; the constants and get-only static above are fixed in code and are
    /// not part of the written state.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(SamusDeathDefinitions))) return;
        __registry.Name(typeof(SamusDeathDefinitions), new StateGraphName("SuperMetroid.Core.Frontend.SamusDeathDefinitions", Type.EmptyTypes));
    }
}

/// <summary>
/// Invariant subset of samus state restored across a
/// save → load round-trip.
/// </summary>
public sealed partial class SamusSnapshot : IStateGraphNode
{
    /// <summary>
    /// `required` together with `init` means each property must be set in the object initializer
    /// that follows the public constructor, and none can change afterwards.
    /// </summary>
    public required SamusPoseId Pose { get; init; }
    /// <summary>
    /// The one reference-typed property, and the only one reported as a child when visiting.
    /// </summary>
    public required string AnimationFrame { get; init; }
    public required int AnimationFramesRemaining { get; init; }
    /// <summary>
    /// Written with WriteValue and read back with Read of the same position type.
    /// </summary>
    public required Position16<RoomPixels> Position { get; init; }
    /// <summary>
    /// GameplayAction is registered with a true flag, while every other enum in this record passes
    /// false.
    /// </summary>
    public required SuperMetroid.Core.Input.GameplayAction HeldActions { get; init; }
    public required SuperMetroid.Core.Input.GameplayAction NewlyPressedActions { get; init; }
    public required bool InputLocked { get; init; }
    public required DrainedSamusPhase DrainedPhase { get; init; }
    public required DrainedGetUpCheck DrainedGetUp { get; init; }
    public required EscapeTimerPhase EscapeTimer { get; init; }

    public required RoomFxType Fx { get; init; }
    /// <summary>Last liquid setup Samus entered.</summary>
    public required SamusLiquidMedium Medium { get; init; }

    /// <summary>
    /// These two surfaces are nullable, so they go through the general Write and Read&lt;int?&gt;
    /// calls rather than the scalar ones.
    /// </summary>
    public required int? WaterSurfaceY { get; init; }
    public required int? LavaAcidSurfaceY { get; init; }

    /// <summary>
    /// Used with an object initializer; the required modifiers make the compiler reject any
    /// initializer that leaves a property unset.
    /// </summary>
    public SamusSnapshot() { }

    /// <summary>
    /// Assigns all fourteen properties in index order, from Pose at 0 to LavaAcidSurfaceY at 13,
    /// each after its matching Field tag. Enums use ReadEnum, int and bool use ReadScalar, and the
    /// rest use Read, mirroring the calls in __StateWriteOwn.
    /// </summary>
    [SetsRequiredMembers]
    private SamusSnapshot(IStateGraphReader __reader, StateGraphRestore __restore) { __reader.Created(this); __reader.Fields(14); __reader.Field(__StateField_SuperMetroid_Core_Frontend_SamusSnapshot_0); Pose = __reader.ReadEnum<SamusPoseId>(); __reader.Field(__StateField_SuperMetroid_Core_Frontend_SamusSnapshot_1); AnimationFrame = __reader.Read<string>(); __reader.Field(__StateField_SuperMetroid_Core_Frontend_SamusSnapshot_2); AnimationFramesRemaining = __reader.ReadScalar<int>(); __reader.Field(__StateField_SuperMetroid_Core_Frontend_SamusSnapshot_3); Position = __reader.Read<Position16<RoomPixels>>(); __reader.Field(__StateField_SuperMetroid_Core_Frontend_SamusSnapshot_4); HeldActions = __reader.ReadEnum<SuperMetroid.Core.Input.GameplayAction>(); __reader.Field(__StateField_SuperMetroid_Core_Frontend_SamusSnapshot_5); NewlyPressedActions = __reader.ReadEnum<SuperMetroid.Core.Input.GameplayAction>(); __reader.Field(__StateField_SuperMetroid_Core_Frontend_SamusSnapshot_6); InputLocked = __reader.ReadScalar<bool>(); __reader.Field(__StateField_SuperMetroid_Core_Frontend_SamusSnapshot_7); DrainedPhase = __reader.ReadEnum<DrainedSamusPhase>(); __reader.Field(__StateField_SuperMetroid_Core_Frontend_SamusSnapshot_8); DrainedGetUp = __reader.ReadEnum<DrainedGetUpCheck>(); __reader.Field(__StateField_SuperMetroid_Core_Frontend_SamusSnapshot_9); EscapeTimer = __reader.ReadEnum<EscapeTimerPhase>(); __reader.Field(__StateField_SuperMetroid_Core_Frontend_SamusSnapshot_10); Fx = __reader.ReadEnum<RoomFxType>(); __reader.Field(__StateField_SuperMetroid_Core_Frontend_SamusSnapshot_11); Medium = __reader.ReadEnum<SamusLiquidMedium>(); __reader.Field(__StateField_SuperMetroid_Core_Frontend_SamusSnapshot_12); WaterSurfaceY = __reader.Read<int?>(); __reader.Field(__StateField_SuperMetroid_Core_Frontend_SamusSnapshot_13); LavaAcidSurfaceY = __reader.Read<int?>(); }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin reports false the method returns at once, so the enum and position
        // registrations below run only once for this type.
        if (!__registry.Begin(typeof(SamusSnapshot))) return;
        // The factory uses the private reader constructor, since the public one would need every
        // required property in an initializer.
        __registry.Node<SamusSnapshot>(new StateGraphName("SuperMetroid.Core.Frontend.SamusSnapshot", Type.EmptyTypes), (__writer, __value) => { __value.__StateWriteRestoreOrder(__writer); }, __reader => new SamusSnapshot(__reader, default), (__value, __visitor) => { __value.__StateVisit(__visitor); });
        __registry.Enum<SamusPoseId>(new StateGraphName("SuperMetroid.Core.Samus.Poses.SamusPoseId", Type.EmptyTypes), false);
        // The position type registers itself, which pulls in whatever its own fields need.
        Position16<RoomPixels>.__StateRegister(__registry);
        __registry.Enum<SuperMetroid.Core.Input.GameplayAction>(new StateGraphName("SuperMetroid.Core.Input.GameplayAction", Type.EmptyTypes), true);
        __registry.Enum<DrainedSamusPhase>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.DrainedSamusPhase", Type.EmptyTypes), false);
        __registry.Enum<DrainedGetUpCheck>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.DrainedGetUpCheck", Type.EmptyTypes), false);
        __registry.Enum<EscapeTimerPhase>(new StateGraphName("SuperMetroid.Core.Escape.EscapeTimerPhase", Type.EmptyTypes), false);
        __registry.Enum<RoomFxType>(new StateGraphName("SuperMetroid.Core.Fx.RoomFxType", Type.EmptyTypes), false);
        __registry.Enum<SamusLiquidMedium>(new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusLiquidMedium", Type.EmptyTypes), false);
    }
    /// <summary>
    /// The snapshot has no base layers, so the restore order is just its own block.
    /// </summary>
    private void __StateWriteRestoreOrder(IStateGraphWriter __writer) { __StateWriteOwn(__writer); }
    /// <summary>
    /// A fourteen-field block whose tag order must match the reader: for example, field 6 is
    /// InputLocked, written with WriteScalar and read with ReadScalar&lt;bool&gt;.
    /// </summary>
    private void __StateWriteOwn(IStateGraphWriter __writer) { __writer.Fields(14); __writer.Field(__StateField_SuperMetroid_Core_Frontend_SamusSnapshot_0); __writer.WriteEnum(Pose); __writer.Field(__StateField_SuperMetroid_Core_Frontend_SamusSnapshot_1); __writer.Write(AnimationFrame); __writer.Field(__StateField_SuperMetroid_Core_Frontend_SamusSnapshot_2); __writer.WriteScalar(AnimationFramesRemaining); __writer.Field(__StateField_SuperMetroid_Core_Frontend_SamusSnapshot_3); __writer.WriteValue(Position); __writer.Field(__StateField_SuperMetroid_Core_Frontend_SamusSnapshot_4); __writer.WriteEnum(HeldActions); __writer.Field(__StateField_SuperMetroid_Core_Frontend_SamusSnapshot_5); __writer.WriteEnum(NewlyPressedActions); __writer.Field(__StateField_SuperMetroid_Core_Frontend_SamusSnapshot_6); __writer.WriteScalar(InputLocked); __writer.Field(__StateField_SuperMetroid_Core_Frontend_SamusSnapshot_7); __writer.WriteEnum(DrainedPhase); __writer.Field(__StateField_SuperMetroid_Core_Frontend_SamusSnapshot_8); __writer.WriteEnum(DrainedGetUp); __writer.Field(__StateField_SuperMetroid_Core_Frontend_SamusSnapshot_9); __writer.WriteEnum(EscapeTimer); __writer.Field(__StateField_SuperMetroid_Core_Frontend_SamusSnapshot_10); __writer.WriteEnum(Fx); __writer.Field(__StateField_SuperMetroid_Core_Frontend_SamusSnapshot_11); __writer.WriteEnum(Medium); __writer.Field(__StateField_SuperMetroid_Core_Frontend_SamusSnapshot_12); __writer.Write(WaterSurfaceY); __writer.Field(__StateField_SuperMetroid_Core_Frontend_SamusSnapshot_13); __writer.Write(LavaAcidSurfaceY); }
    /// <summary>
    /// Only AnimationFrame is visited; the enum, scalar, nullable and position fields are not
    /// reported as children.
    /// </summary>
    private void __StateVisitOwn(IStateGraphVisitor __visitor) { __visitor.Child(__StateField_SuperMetroid_Core_Frontend_SamusSnapshot_1, AnimationFrame); }
    private void __StateVisit(IStateGraphVisitor __visitor) { __StateVisitOwn(__visitor); }
    /// <summary>
    /// The fourteen descriptors share one owner name and use the property names; each index is used
    /// by both the writer and the reader constructor.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_SamusSnapshot_0 = new StateGraphField("SuperMetroid.Core.Frontend.SamusSnapshot", "Pose");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_SamusSnapshot_1 = new StateGraphField("SuperMetroid.Core.Frontend.SamusSnapshot", "AnimationFrame");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_SamusSnapshot_2 = new StateGraphField("SuperMetroid.Core.Frontend.SamusSnapshot", "AnimationFramesRemaining");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_SamusSnapshot_3 = new StateGraphField("SuperMetroid.Core.Frontend.SamusSnapshot", "Position");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_SamusSnapshot_4 = new StateGraphField("SuperMetroid.Core.Frontend.SamusSnapshot", "HeldActions");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_SamusSnapshot_5 = new StateGraphField("SuperMetroid.Core.Frontend.SamusSnapshot", "NewlyPressedActions");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_SamusSnapshot_6 = new StateGraphField("SuperMetroid.Core.Frontend.SamusSnapshot", "InputLocked");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_SamusSnapshot_7 = new StateGraphField("SuperMetroid.Core.Frontend.SamusSnapshot", "DrainedPhase");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_SamusSnapshot_8 = new StateGraphField("SuperMetroid.Core.Frontend.SamusSnapshot", "DrainedGetUp");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_SamusSnapshot_9 = new StateGraphField("SuperMetroid.Core.Frontend.SamusSnapshot", "EscapeTimer");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_SamusSnapshot_10 = new StateGraphField("SuperMetroid.Core.Frontend.SamusSnapshot", "Fx");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_SamusSnapshot_11 = new StateGraphField("SuperMetroid.Core.Frontend.SamusSnapshot", "Medium");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_SamusSnapshot_12 = new StateGraphField("SuperMetroid.Core.Frontend.SamusSnapshot", "WaterSurfaceY");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_SamusSnapshot_13 = new StateGraphField("SuperMetroid.Core.Frontend.SamusSnapshot", "LavaAcidSurfaceY");
}

/// <summary>Invariant timing constants for station mood music (not per-save).</summary>
internal static partial class SavedGameAppearanceMusicDefinitions
{
    /// <summary>Invariant room-track delay after rising-mood fanfare (<c>9A:B11D</c>).</summary>
    internal static MusicQueueDelay RoomTrackDelay { get; } =
        new MusicQueueDelay(365);

    /// <summary>Invariant mood-fanfare delay (<c>9A:B127</c>).</summary>
    internal static MusicQueueDelay FanfareDelay { get; } =
        new MusicQueueDelay(14);

    /// <summary>
    /// Name-only registration: the two delays are get-only statics created once, so every caller
    /// shares the same MusicQueueDelay values, and they are never written as state.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(SavedGameAppearanceMusicDefinitions))) return;
        __registry.Name(typeof(SavedGameAppearanceMusicDefinitions), new StateGraphName("SuperMetroid.Core.Frontend.SavedGameAppearanceMusicDefinitions", Type.EmptyTypes));
    }
}
