/*
 * Registers BotwoonBehaviorDependencies with the state graph, and writes, visits and rebuilds its
 * seven service references. __StateRegister stops as soon as Begin returns false. Otherwise it
 * hands the registry three things: a writer, a factory that calls the reading constructor, and a
 * visitor. The writer and the reading constructor both declare seven fields and handle them in one
 * fixed order. Each field is tagged with its static StateGraphField key, so writer, reader and
 * visitor must change together. Describe sends the IStateGraphNode call to this same registration.
 */
namespace SuperMetroid.Core.Bosses.Botwoon;

using SuperMetroid.Core;

internal sealed partial record BotwoonBehaviorDependencies : IStateGraphNode
{
    /// <summary>
    /// Each key pairs this type's full name with one property name. The same key instance tags that
    /// property in the writer, the visitor and the reader, which is how the three stay aligned.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonBehaviorDependencies_0 = new("SuperMetroid.Core.Bosses.Botwoon.BotwoonBehaviorDependencies", "Room");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonBehaviorDependencies_1 = new("SuperMetroid.Core.Bosses.Botwoon.BotwoonBehaviorDependencies", "Projectiles");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonBehaviorDependencies_2 = new("SuperMetroid.Core.Bosses.Botwoon.BotwoonBehaviorDependencies", "EffectActors");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonBehaviorDependencies_3 = new("SuperMetroid.Core.Bosses.Botwoon.BotwoonBehaviorDependencies", "Collision");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonBehaviorDependencies_4 = new("SuperMetroid.Core.Bosses.Botwoon.BotwoonBehaviorDependencies", "DeathsAndDrops");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonBehaviorDependencies_5 = new("SuperMetroid.Core.Bosses.Botwoon.BotwoonBehaviorDependencies", "PassEvents");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonBehaviorDependencies_6 = new("SuperMetroid.Core.Bosses.Botwoon.BotwoonBehaviorDependencies", "Audio");
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, nothing more is registered for this type, including the Node
        // call below.
        if (!__registry.Begin(typeof(BotwoonBehaviorDependencies))) return;
        // The factory passes default for the StateGraphRestore argument; the reading constructor
        // never uses that parameter.
        __registry.Node<BotwoonBehaviorDependencies>(new StateGraphName("SuperMetroid.Core.Bosses.Botwoon.BotwoonBehaviorDependencies"), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Botwoon_BotwoonBehaviorDependencies(__writer), static __reader => new BotwoonBehaviorDependencies(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Bosses_Botwoon_BotwoonBehaviorDependencies(__visitor));
    }
    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
    /// <summary>
    /// Restoring in order needs only this record's own fields, so this method does nothing but call
    /// the own-field writer.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Botwoon_BotwoonBehaviorDependencies(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Bosses_Botwoon_BotwoonBehaviorDependencies(__writer);
    }
    private void __StateWriteOwn_SuperMetroid_Core_Bosses_Botwoon_BotwoonBehaviorDependencies(IStateGraphWriter __writer)
    {
        // The count of 7 must match the seven Field/Write pairs below and the reader's Fields(7).
        // A new property means changing both counts and both sequences.
        __writer.Fields(7);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonBehaviorDependencies_0); __writer.Write(this.Room);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonBehaviorDependencies_1); __writer.Write(this.Projectiles);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonBehaviorDependencies_2); __writer.Write(this.EffectActors);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonBehaviorDependencies_3); __writer.Write(this.Collision);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonBehaviorDependencies_4); __writer.Write(this.DeathsAndDrops);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonBehaviorDependencies_5); __writer.Write(this.PassEvents);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonBehaviorDependencies_6); __writer.Write(this.Audio);
    }
    private void __StateVisitOwn_SuperMetroid_Core_Bosses_Botwoon_BotwoonBehaviorDependencies(IStateGraphVisitor __visitor)
    {
        // Each service is reported as a child under its field key, in the same order the writer
        // uses. This lets a traversal reach the shared room services from this record.
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonBehaviorDependencies_0, this.Room);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonBehaviorDependencies_1, this.Projectiles);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonBehaviorDependencies_2, this.EffectActors);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonBehaviorDependencies_3, this.Collision);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonBehaviorDependencies_4, this.DeathsAndDrops);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonBehaviorDependencies_5, this.PassEvents);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonBehaviorDependencies_6, this.Audio);
    }
    private void __StateVisit_SuperMetroid_Core_Bosses_Botwoon_BotwoonBehaviorDependencies(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Bosses_Botwoon_BotwoonBehaviorDependencies(__visitor);
    }
    /// <summary>
    /// SetsRequiredMembers lets this constructor build the record even though every property is
    /// required and init-only, without an object initializer.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private BotwoonBehaviorDependencies(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // The new instance is handed to the reader through Created before any field is read.
        __reader.Created(this);
        __reader.Fields(7);
        // Reads must follow the writer's exact sequence: Room, Projectiles, EffectActors,
        // Collision, DeathsAndDrops, PassEvents, Audio. Swapping two lines would hand one property
        // the data written for another.
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonBehaviorDependencies_0); this.Room = __reader.Read<global::SuperMetroid.Core.Enemies.EnemyRoomBinding>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonBehaviorDependencies_1); this.Projectiles = __reader.Read<global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileEngine>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonBehaviorDependencies_2); this.EffectActors = __reader.Read<global::SuperMetroid.Core.Enemies.EffectActors.RoomEffectActors>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonBehaviorDependencies_3); this.Collision = __reader.Read<global::SuperMetroid.Core.Enemies.EnemyCollision>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonBehaviorDependencies_4); this.DeathsAndDrops = __reader.Read<global::SuperMetroid.Core.Enemies.EnemyDeathsAndDrops>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonBehaviorDependencies_5); this.PassEvents = __reader.Read<global::SuperMetroid.Core.Enemies.EnemyPassEvents>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonBehaviorDependencies_6); this.Audio = __reader.Read<global::SuperMetroid.Core.Enemies.EnemyAudioQueue>();
    }
}
