/*
 * Describes explosion-style effects during the Zebes escape and picks among them at random. Each
 * definition is an immutable pair of an effect sprite kind and an optional sound. The static
 * catalogue builds fixed definitions, a weighted draw over them, and the sprite kinds to use when
 * a draw lands on the left-open outcome. Both types plug into the state-graph system. The
 * definition writes and restores its two values; the catalogue exposes selected members by name so
 * saved state can refer to them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using SuperMetroid.Core;
using global::SuperMetroid.Core.Audio;
using global::SuperMetroid.Core.Enemies.EffectActors;
using global::SuperMetroid.Core.Compatibility;

#nullable enable

namespace SuperMetroid.Core.Escape;

internal readonly partial struct ZebesEscapeExplosionDefinition : IStateGraphNode, IEquatable<ZebesEscapeExplosionDefinition>
{
    /// <summary>
    /// Enum sprite kind; it is written with WriteEnum and is never visited as a graph child.
    /// </summary>
    private readonly RoomEffectActorKind spriteKind;
    /// <summary>
    /// Null means the effect plays no sound; of the catalogue's definitions, only the two
    /// "Sounding" ones set it.
    /// </summary>
    private readonly SoundEffectId? soundEffect;

    /// <summary>
    /// Field descriptors for the declared properties, used by WriteOwn and by the visitor.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Escape_ZebesEscapeExplosionDefinition_0 = new StateGraphField("SuperMetroid.Core.Escape.ZebesEscapeExplosionDefinition", "SpriteKind");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Escape_ZebesEscapeExplosionDefinition_1 = new StateGraphField("SuperMetroid.Core.Escape.ZebesEscapeExplosionDefinition", "SoundEffect");
    /// <summary>
    /// Parenthesised names label the constructor-argument copies written first by
    /// WriteRestoreOrder, keeping them distinct from the property entries.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Escape_ZebesEscapeExplosionDefinition_0 = new StateGraphField("SuperMetroid.Core.Escape.ZebesEscapeExplosionDefinition", "(SpriteKind)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Escape_ZebesEscapeExplosionDefinition_1 = new StateGraphField("SuperMetroid.Core.Escape.ZebesEscapeExplosionDefinition", "(SoundEffect)");

    /// <summary>
    /// Parameters share the property names, so the bodies assign the backing fields directly to
    /// avoid self-assignment.
    /// </summary>
    public ZebesEscapeExplosionDefinition(RoomEffectActorKind SpriteKind, SoundEffectId? SoundEffect)
    {
        spriteKind = SpriteKind;
        soundEffect = SoundEffect;
    }

    public RoomEffectActorKind SpriteKind
    {
        get => spriteKind;
        // Init accessors let callers derive a variant with a `with` expression while the struct
        // stays readonly.
        init => spriteKind = value;
    }

    public SoundEffectId? SoundEffect
    {
        get => soundEffect;
        init => soundEffect = value;
    }

    /// <summary>Restores object fields in declaration order or constructor argument order.</summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Escape_ZebesEscapeExplosionDefinition(IStateGraphWriter __writer)
    {
        // Writes two argument-order entries and then calls WriteOwn, which writes two more. Each
        // value is therefore stored as four entries, with kind and sound each written twice.
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Escape_ZebesEscapeExplosionDefinition_0);
        __writer.WriteEnum(SpriteKind);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Escape_ZebesEscapeExplosionDefinition_1);
        __writer.Write(SoundEffect);
        __StateWriteOwn_SuperMetroid_Core_Escape_ZebesEscapeExplosionDefinition(__writer);
    }

    /// <summary>Writes this declaration's properties, fields, and restore members.</summary>
    private void __StateWriteOwn_SuperMetroid_Core_Escape_ZebesEscapeExplosionDefinition(IStateGraphWriter __writer)
    {
        // Its own field count of 2 is separate from the restore-order block above; both counts
        // must change if a member is added.
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Escape_ZebesEscapeExplosionDefinition_0);
        __writer.WriteEnum(SpriteKind);
        __writer.Field(__StateField_SuperMetroid_Core_Escape_ZebesEscapeExplosionDefinition_1);
        __writer.Write(SoundEffect);
    }

    /// <summary>Visits this declaration's graph references.</summary>
    private void __StateVisitOwn_SuperMetroid_Core_Escape_ZebesEscapeExplosionDefinition(IStateGraphVisitor __visitor)
    {
        // Only the nullable sound is passed to the visitor. That matches the '&' marking it as a
        // reference in the registered signature string.
        __visitor.Child(__StateField_SuperMetroid_Core_Escape_ZebesEscapeExplosionDefinition_1, SoundEffect);
    }

    /// <summary>Visits this declaration root.</summary>
    private void __StateVisit_SuperMetroid_Core_Escape_ZebesEscapeExplosionDefinition(IStateGraphVisitor __visitor)
    {
        // Has no base declaration to chain to, so the root visit is just this type's own visit.
        __StateVisitOwn_SuperMetroid_Core_Escape_ZebesEscapeExplosionDefinition(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        // Instance entry point that forwards to the static registration, so registering through a
        // value or through the type gives the same result.
        __StateRegister(__registry);
    }

    /// <summary>Registers the complete reachable graph for generated static catalogs.</summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // The registry's Begin result decides whether this type still needs describing; on false,
        // nothing below runs, which stops repeated or recursive registration.
        if (!__registry.Begin(typeof(ZebesEscapeExplosionDefinition))) { return; }
        // Registers three delegates: a writer using restore order, a reader that rebuilds the
        // value through the reader-taking constructor, and a visitor. The final string describes
        // the field layout and must stay in step with the writer.
        __registry.Node(new StateGraphName("SuperMetroid.Core.Escape.ZebesEscapeExplosionDefinition"), static (IStateGraphWriter __writer, ZebesEscapeExplosionDefinition __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Escape_ZebesEscapeExplosionDefinition(__writer);
        }, static (IStateGraphReader __reader) => new ZebesEscapeExplosionDefinition(__reader, default(StateGraphRestore)), static (ZebesEscapeExplosionDefinition __value, IStateGraphVisitor __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_Core_Escape_ZebesEscapeExplosionDefinition(__visitor);
        }, "SuperMetroid.Core.Escape.ZebesEscapeExplosionDefinition{(SpriteKind):SuperMetroid.Core.Enemies.EffectActors.RoomEffectActorKind;(SoundEffect):&SuperMetroid.Core.Audio.SoundEffectId?;SpriteKind:SuperMetroid.Core.Enemies.EffectActors.RoomEffectActorKind;SoundEffect:&SuperMetroid.Core.Audio.SoundEffectId?;}");
        // The enum is registered here because WriteEnum relies on the registry knowing
        // RoomEffectActorKind.
        __registry.Enum<global::SuperMetroid.Core.Enemies.EffectActors.RoomEffectActorKind>(new StateGraphName("SuperMetroid.Core.Enemies.EffectActors.RoomEffectActorKind"), false);
    }

    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("ZebesEscapeExplosionDefinition");
        builder.Append(" { ");
        // PrintMembers always returns true, so the space before the closing brace is always added.
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    private bool PrintMembers(StringBuilder builder)
    {
        builder.Append("SpriteKind = ");
        builder.Append(SpriteKind.ToString());
        builder.Append(", SoundEffect = ");
        // Boxed through object so a null sound appends nothing. SilentSmoke prints as
        // "ZebesEscapeExplosionDefinition { SpriteKind = Smoke, SoundEffect =  }".
        builder.Append((object?)SoundEffect);
        return true;
    }

    public static bool operator !=(ZebesEscapeExplosionDefinition left, ZebesEscapeExplosionDefinition right)
    {
        // Defined through == so both operators stay consistent with Equals.
        return !(left == right);
    }

    public static bool operator ==(ZebesEscapeExplosionDefinition left, ZebesEscapeExplosionDefinition right)
    {
        return left.Equals(right);
    }

    public override int GetHashCode()
    {
        // Mixes the kind's hash, multiplied by a fixed constant, with the sound's hash. A null
        // sound hashes to 0, so both silent small and smoke definitions reduce to their kind's
        // term.
        return EqualityComparer<RoomEffectActorKind>.Default.GetHashCode(spriteKind) * -1521134295 + EqualityComparer<SoundEffectId?>.Default.GetHashCode(soundEffect!);
    }

    public override bool Equals(object? obj)
    {
        // A type check before unboxing makes any other type or null return false without throwing.
        return obj is ZebesEscapeExplosionDefinition && Equals((ZebesEscapeExplosionDefinition)obj);
    }

    public bool Equals(ZebesEscapeExplosionDefinition other)
    {
        // Value equality over both members. Two definitions built separately from the same kind
        // and sound compare equal, so ShortBigDustCloud's two draw entries hold equal payloads.
        return EqualityComparer<RoomEffectActorKind>.Default.Equals(spriteKind, other.spriteKind) && EqualityComparer<SoundEffectId?>.Default.Equals(soundEffect, other.soundEffect);
    }

    /// <summary>
    /// Allows `var (kind, sound) = definition;`, in the same member order as the constructor.
    /// </summary>
    public void Deconstruct(out RoomEffectActorKind SpriteKind, out SoundEffectId? SoundEffect)
    {
        SpriteKind = this.SpriteKind;
        SoundEffect = this.SoundEffect;
    }
}

internal static partial class ZebesEscapeExplosionDefinitions
{
    /// <summary>
    /// Sound ids are cached from EnemySound once. The smoke definitions use the big-explosion
    /// sound.
    /// </summary>
    private static readonly SoundEffectId SmallExplosionSound = EnemySound.SmallExplosion;
    private static readonly SoundEffectId SmokeSound = EnemySound.BigExplosion;

    /// <summary>
    /// Small explosion with sound. The next entry uses the same sprite kind with no sound.
    /// </summary>
    internal static readonly ZebesEscapeExplosionDefinition SoundingSmallExplosion = new ZebesEscapeExplosionDefinition(RoomEffectActorKind.SmallExplosion, SmallExplosionSound);

    internal static readonly ZebesEscapeExplosionDefinition SilentSmallExplosion = new ZebesEscapeExplosionDefinition(RoomEffectActorKind.SmallExplosion, null);

    internal static readonly ZebesEscapeExplosionDefinition SmallDustCloud = new ZebesEscapeExplosionDefinition(RoomEffectActorKind.SmokePuff, null);

    internal static readonly ZebesEscapeExplosionDefinition SoundingSmoke = new ZebesEscapeExplosionDefinition(RoomEffectActorKind.Smoke, SmokeSound);

    internal static readonly ZebesEscapeExplosionDefinition SilentSmoke = new ZebesEscapeExplosionDefinition(RoomEffectActorKind.Smoke, null);

    /// <summary>
    /// Short and full big dust clouds are separate sprite kinds, and both are silent.
    /// </summary>
    internal static readonly ZebesEscapeExplosionDefinition ShortBigDustCloud = new ZebesEscapeExplosionDefinition(RoomEffectActorKind.ShortBigDustCloud, null);

    internal static readonly ZebesEscapeExplosionDefinition BigDustCloud = new ZebesEscapeExplosionDefinition(RoomEffectActorKind.BigDustCloud, null);

    /// <summary>
    /// The weights sum to 16. LeftOpen alone carries 8, and ShortBigDustCloud carries 2 because it
    /// is listed twice; each other definition carries 1. The ExplosionChoice argument comes from
    /// ZebesEscapeDefinitions.
    /// </summary>
    internal static readonly WeightedRandomChoice<ZebesEscapeExplosionDraw> Draw = new WeightedRandomChoice<ZebesEscapeExplosionDraw>(ZebesEscapeDefinitions.ExplosionChoice, [
        new WeightedRandomOutcome<ZebesEscapeExplosionDraw>(1, new ZebesEscapeExplosionDraw.Named(SoundingSmallExplosion)),
        new WeightedRandomOutcome<ZebesEscapeExplosionDraw>(1, new ZebesEscapeExplosionDraw.Named(SilentSmallExplosion)),
        new WeightedRandomOutcome<ZebesEscapeExplosionDraw>(1, new ZebesEscapeExplosionDraw.Named(SmallDustCloud)),
        new WeightedRandomOutcome<ZebesEscapeExplosionDraw>(1, new ZebesEscapeExplosionDraw.Named(SoundingSmoke)),
        new WeightedRandomOutcome<ZebesEscapeExplosionDraw>(1, new ZebesEscapeExplosionDraw.Named(SilentSmoke)),
        new WeightedRandomOutcome<ZebesEscapeExplosionDraw>(1, new ZebesEscapeExplosionDraw.Named(ShortBigDustCloud)),
        new WeightedRandomOutcome<ZebesEscapeExplosionDraw>(1, new ZebesEscapeExplosionDraw.Named(ShortBigDustCloud)),
        new WeightedRandomOutcome<ZebesEscapeExplosionDraw>(1, new ZebesEscapeExplosionDraw.Named(BigDustCloud)),
        new WeightedRandomOutcome<ZebesEscapeExplosionDraw>(8, ZebesEscapeExplosionDraw.LeftOpen.Instance)
    ]);
    /// <summary>
    /// Sprite kind used indoors when the draw returns LeftOpen; it equals SmallExplosion.
    /// </summary>
    internal static readonly RoomEffectActorKind IndoorKindLeftOpen = SilentSmallExplosion.SpriteKind;

    /// <summary>
    /// Indexed by column phase 0 to 3, giving SmallExplosion, SmokePuff, Smoke and
    /// ShortBigDustCloud. These initializers read definitions declared above. Static fields
    /// initialise in text order, so moving this array above them would read default values.
    /// </summary>
    internal static readonly RoomEffectActorKind[] OutdoorKindsLeftOpenByColumnPhase = new RoomEffectActorKind[4]
    {
        SilentSmallExplosion.SpriteKind,
        SmallDustCloud.SpriteKind,
        SilentSmoke.SpriteKind,
        ShortBigDustCloud.SpriteKind
    };

    /// <summary>
    /// Runs during static initialisation, so first use of the class marks this catalogue as
    /// initialised.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(ZebesEscapeExplosionDefinitions));

    /// <summary>Registers this catalogue's exact member expressions for generated state references.</summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Same Begin gate as the definition's registration: a false result skips everything below.
        if (!__registry.Begin(typeof(ZebesEscapeExplosionDefinitions)))
            return;
        __registry.Name(typeof(ZebesEscapeExplosionDefinitions), new StateGraphName("SuperMetroid.Core.Escape.ZebesEscapeExplosionDefinitions"));
        // Registers the draw's type and the enum and array types needed by the catalogue members
        // listed below.
        global::SuperMetroid.Core.Compatibility.WeightedRandomChoice<global::SuperMetroid.Core.Escape.ZebesEscapeExplosionDraw>.__StateRegister(__registry);
        __registry.Enum<global::SuperMetroid.Core.Enemies.EffectActors.RoomEffectActorKind>(new StateGraphName("SuperMetroid.Core.Enemies.EffectActors.RoomEffectActorKind"), false);
        __registry.Array<global::SuperMetroid.Core.Enemies.EffectActors.RoomEffectActorKind>();
        global::SuperMetroid.Core.Compatibility.WeightedRandomChoice<global::SuperMetroid.Core.Escape.ZebesEscapeExplosionDraw>.__StateRegister(__registry);
        __registry.Enum<global::SuperMetroid.Core.Enemies.EffectActors.RoomEffectActorKind>(new StateGraphName("SuperMetroid.Core.Enemies.EffectActors.RoomEffectActorKind"), false);
        __registry.Array<global::SuperMetroid.Core.Enemies.EffectActors.RoomEffectActorKind>();
        // Exposes four members by name, each read lazily through a static lambda: the draw, the
        // outdoor kind array and both sound ids. The individual definitions and IndoorKindLeftOpen
        // are not listed.
        __registry.Catalog(typeof(ZebesEscapeExplosionDefinitions), new StateGraphName("SuperMetroid.Core.Escape.ZebesEscapeExplosionDefinitions"),
            new StateGraphCatalogMember("Draw", static () => Draw),
            new StateGraphCatalogMember("OutdoorKindsLeftOpenByColumnPhase", static () => OutdoorKindsLeftOpenByColumnPhase),
            new StateGraphCatalogMember("SmallExplosionSound", static () => SmallExplosionSound),
            new StateGraphCatalogMember("SmokeSound", static () => SmokeSound)
        );
    }
}
