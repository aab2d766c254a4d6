/*
 * Abstract base for a Dragon part's state, which holds a single animation playback over
 * DragonSegment values. Its state-graph methods write, visit and restore that one Playback field.
 * Derived states call the protected constructor that takes a reader to be rebuilt from saved
 * state. __StateRegister names the type and registers the DragonSegment enum and the playback
 * type.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Enemies.Dragon;

/// <summary>
/// A Dragon part's own state: the animation playback of its segments. The
/// playback is mutable so the part can advance it.
/// </summary>
public abstract partial class DragonPartState : IStateGraphNode
{
    /// <summary>
    /// Private protected, so only derived types in this assembly can create or subclass it.
    /// </summary>
    private protected DragonPartState()
    {
    }

    /// <summary>
    /// Has a setter because the part advances its playback and restoring assigns it again.
    /// </summary>
    internal AnimationPlayback<DragonSegment> Playback { get; set; }

    /// <summary>
    /// The state has no constructor arguments to save, so the restore order is just its one own
    /// field.
    /// </summary>
    protected void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Dragon_DragonPartState(IStateGraphWriter __writer) =>
        __StateWriteOwn_SuperMetroid_Core_Enemies_Dragon_DragonPartState(__writer);

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Dragon_DragonPartState_0 = new("SuperMetroid.Core.Enemies.Dragon.DragonPartState", "Playback");

    protected void __StateWriteOwn_SuperMetroid_Core_Enemies_Dragon_DragonPartState(IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Dragon_DragonPartState_0);
        // Playback is written with WriteValue, while the entity types write their members with
        // Write.
        __writer.WriteValue(Playback);
    }

    /// <summary>
    /// Writes the same single field as the Own writer, since this type has no base fields.
    /// </summary>
    protected void __StateWriteOwnAll_SuperMetroid_Core_Enemies_Dragon_DragonPartState(IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Dragon_DragonPartState_0);
        __writer.WriteValue(Playback);
    }

    protected void __StateVisitOwn_SuperMetroid_Core_Enemies_Dragon_DragonPartState(IStateGraphVisitor __visitor) =>
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Dragon_DragonPartState_0, Playback);

    protected void __StateVisit_SuperMetroid_Core_Enemies_Dragon_DragonPartState(IStateGraphVisitor __visitor) =>
        __StateVisitOwn_SuperMetroid_Core_Enemies_Dragon_DragonPartState(__visitor);

    protected void __StateRestoreOwn_SuperMetroid_Core_Enemies_Dragon_DragonPartState(IStateGraphReader __reader)
    {
        __reader.Fields(1);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Dragon_DragonPartState_0);
        Playback = __reader.Read<AnimationPlayback<DragonSegment>>();
    }

    /// <summary>
    /// Restore constructor. It registers this instance with the reader through Created before any
    /// field is read, then reads Playback with the same count and field as the writers.
    /// </summary>
    [SetsRequiredMembers]
    protected DragonPartState(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(1);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Dragon_DragonPartState_0);
        Playback = __reader.Read<AnimationPlayback<DragonSegment>>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    /// <summary>
    /// Registers the DragonSegment enum before the AnimationPlayback type that uses it.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(DragonPartState)))
        {
            return;
        }

        __registry.Name(typeof(DragonPartState), new StateGraphName("SuperMetroid.Core.Enemies.Dragon.DragonPartState"));
        __registry.Enum<DragonSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Dragon.DragonSegment"), false);
        AnimationPlayback<DragonSegment>.__StateRegister(__registry);
    }
}
