/*
 * Holds one enemy's shot-reaction settings as a set of init-only properties: a predicate that
 * picks which enemies are skipped, optional stages around the super missile quake, impact and
 * vulnerability steps, a flag to end without impact, callbacks after impact and after the common
 * step, a hit-burst predicate and a lethal choice. The rest of the type lets instances be saved
 * and restored through the state graph. A writer emits the eleven properties in a fixed order, and
 * a private constructor reads them back in that same order. A visitor reports the nine non-scalar
 * properties as children. A register method ties these together with the static delegate targets
 * and the shared ShotsPass instance.
 */
using SuperMetroid.Core;
using System;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Audio;

namespace SuperMetroid.Core.Enemies;

internal sealed partial class EnemyShotReaction : IStateGraphNode
{
    /// <summary>
    /// Shared instance whose SkipsEnemy returns true for every enemy. Every other property keeps
    /// its default: false, null, AlwaysShowsHitBurst or EnemyShotLethal.Generic. __StateRegister
    /// lists it in the catalog under its own name.
    /// </summary>
    internal static EnemyShotReaction ShotsPass { get; } = new() { SkipsEnemy = SkipsEveryEnemy };

    internal bool AdmitsBombFamilies { get; init; }

    /// <summary>
    /// Predicate over a RoomEnemyPlace, which stays null unless an initializer sets it. Its
    /// delegate is written to the state graph, and the static methods of this type are registered
    /// by signature string in __StateRegister so that delegates to them can be rebuilt on read.
    /// </summary>
    internal Func<RoomEnemyPlace, bool> SkipsEnemy { get; init; }

    /// <summary>
    /// Ignores its argument and is a named static method, which lets __StateRegister register it
    /// under its signature string.
    /// </summary>
    private static bool SkipsEveryEnemy(RoomEnemyPlace enemy)
    {
        return true;
    }

    internal EnemyShotStage BeforeSuperMissileQuake { get; init; }

    internal EnemyShotStage AfterSuperMissileQuake { get; init; }

    internal EnemyShotStage BeforeImpact { get; init; }

    /// <summary>
    /// A plain flag stored with WriteScalar. Like AdmitsBombFamilies, it is left out of the
    /// visitor's child list.
    /// </summary>
    internal bool EndsWithoutImpact { get; init; }

    internal Action<EnemyShotContext> AfterImpact { get; init; }

    internal EnemyShotStage BeforeVulnerability { get; init; }

    /// <summary>
    /// Defaults to AlwaysShowsHitBurst, so a reaction built with the public constructor shows the
    /// burst unless an initializer replaces it. The restore constructor overwrites this default
    /// with the stored delegate.
    /// </summary>
    internal Func<EnemyShotHitContext, bool> ShowsHitBurst { get; init; } = AlwaysShowsHitBurst;

    internal static bool AlwaysShowsHitBurst(EnemyShotHitContext context)
    {
        return true;
    }

    /// <summary>
    /// The alternative to the ShowsHitBurst default. It is registered in __StateRegister like
    /// AlwaysShowsHitBurst, so either one can be written and read back.
    /// </summary>
    internal static bool NeverShowsHitBurst(EnemyShotHitContext context)
    {
        return false;
    }

    /// <summary>
    /// Defaults to EnemyShotLethal.Generic. It is written with Write rather than WriteScalar and is
    /// visited as a child, like the delegate and stage properties.
    /// </summary>
    internal EnemyShotLethal Lethal { get; init; } = EnemyShotLethal.Generic;

    internal Action<EnemyShotHitContext> AfterCommon { get; init; }

    /// <summary>
    /// Called by the writer callback that __StateRegister registers; it forwards to the own-field
    /// writer, which is the only writer this type has.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_EnemyShotReaction(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Enemies_EnemyShotReaction(__writer);
    }

    /// <summary>
    /// Emits the field count, then for each property its field descriptor followed by its value, in
    /// order from index 0 to 10. The restore constructor reads in exactly this order. Adding,
    /// removing or reordering a property therefore means changing the count, this sequence, the
    /// constructor and the descriptor list together. The two bools go through WriteScalar and every
    /// other property through Write.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_Core_Enemies_EnemyShotReaction(IStateGraphWriter __writer)
    {
        const int __count = 11;
        __writer.Fields(__count);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemyShotReaction_0);
        __writer.WriteScalar(AdmitsBombFamilies);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemyShotReaction_1);
        __writer.Write(SkipsEnemy);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemyShotReaction_2);
        __writer.Write(BeforeSuperMissileQuake);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemyShotReaction_3);
        __writer.Write(AfterSuperMissileQuake);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemyShotReaction_4);
        __writer.Write(BeforeImpact);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemyShotReaction_5);
        __writer.WriteScalar(EndsWithoutImpact);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemyShotReaction_6);
        __writer.Write(AfterImpact);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemyShotReaction_7);
        __writer.Write(BeforeVulnerability);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemyShotReaction_8);
        __writer.Write(ShowsHitBurst);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemyShotReaction_9);
        __writer.Write(Lethal);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemyShotReaction_10);
        __writer.Write(AfterCommon);
    }

    /// <summary>
    /// Reports each non-scalar property with its descriptor. Indices 0 and 5, the two bool flags,
    /// are left out because they hold no child object.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_EnemyShotReaction(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_EnemyShotReaction_1, SkipsEnemy);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_EnemyShotReaction_2, BeforeSuperMissileQuake);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_EnemyShotReaction_3, AfterSuperMissileQuake);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_EnemyShotReaction_4, BeforeImpact);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_EnemyShotReaction_6, AfterImpact);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_EnemyShotReaction_7, BeforeVulnerability);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_EnemyShotReaction_8, ShowsHitBurst);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_EnemyShotReaction_9, Lethal);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_EnemyShotReaction_10, AfterCommon);
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_EnemyShotReaction(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_EnemyShotReaction(__visitor);
    }

    /// <summary>
    /// Used with object initializers; any property not set keeps its default.
    /// </summary>
    public EnemyShotReaction() { }

    /// <summary>
    /// SetsRequiredMembers tells the compiler that this constructor sets any required members. The
    /// factory registered in __StateRegister calls it with null for the restore argument, which
    /// this body does not use.
    /// </summary>
    [SetsRequiredMembers]
    private EnemyShotReaction(IStateGraphReader __reader, StateGraphRestore? __restore)
    {
        // Hands the new instance to the reader before any field is read, so the reader already
        // holds the object while it reads the values this object refers to.
        __reader.Created(this);
        // Must equal the count the writer emits. Each Field call names the descriptor the writer
        // placed before the same value.
        const int __count = 11;
        __reader.Fields(__count);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_EnemyShotReaction_0);
        // Init-only properties can be assigned here because this is a constructor.
        AdmitsBombFamilies = __reader.ReadScalar<bool>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_EnemyShotReaction_1);
        SkipsEnemy = __reader.Read<global::System.Func<RoomEnemyPlace, bool>>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_EnemyShotReaction_2);
        BeforeSuperMissileQuake = __reader.Read<global::SuperMetroid.Core.Enemies.EnemyShotStage>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_EnemyShotReaction_3);
        AfterSuperMissileQuake = __reader.Read<global::SuperMetroid.Core.Enemies.EnemyShotStage>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_EnemyShotReaction_4);
        BeforeImpact = __reader.Read<global::SuperMetroid.Core.Enemies.EnemyShotStage>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_EnemyShotReaction_5);
        EndsWithoutImpact = __reader.ReadScalar<bool>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_EnemyShotReaction_6);
        AfterImpact = __reader.Read<global::System.Action<EnemyShotContext>>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_EnemyShotReaction_7);
        BeforeVulnerability = __reader.Read<global::SuperMetroid.Core.Enemies.EnemyShotStage>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_EnemyShotReaction_8);
        ShowsHitBurst = __reader.Read<global::System.Func<global::SuperMetroid.Core.Enemies.EnemyShotHitContext, bool>>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_EnemyShotReaction_9);
        Lethal = __reader.Read<EnemyShotLethal>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_EnemyShotReaction_10);
        AfterCommon = __reader.Read<global::System.Action<EnemyShotHitContext>>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    /// <summary>
    /// One descriptor per property, keyed by the type's full name and the property name. The suffix
    /// 0 to 10 is the position the writer, reader and visitor all use.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemyShotReaction_0 = new("SuperMetroid.Core.Enemies.EnemyShotReaction", "AdmitsBombFamilies");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemyShotReaction_1 = new("SuperMetroid.Core.Enemies.EnemyShotReaction", "SkipsEnemy");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemyShotReaction_2 = new("SuperMetroid.Core.Enemies.EnemyShotReaction", "BeforeSuperMissileQuake");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemyShotReaction_3 = new("SuperMetroid.Core.Enemies.EnemyShotReaction", "AfterSuperMissileQuake");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemyShotReaction_4 = new("SuperMetroid.Core.Enemies.EnemyShotReaction", "BeforeImpact");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemyShotReaction_5 = new("SuperMetroid.Core.Enemies.EnemyShotReaction", "EndsWithoutImpact");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemyShotReaction_6 = new("SuperMetroid.Core.Enemies.EnemyShotReaction", "AfterImpact");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemyShotReaction_7 = new("SuperMetroid.Core.Enemies.EnemyShotReaction", "BeforeVulnerability");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemyShotReaction_8 = new("SuperMetroid.Core.Enemies.EnemyShotReaction", "ShowsHitBurst");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemyShotReaction_9 = new("SuperMetroid.Core.Enemies.EnemyShotReaction", "Lethal");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemyShotReaction_10 = new("SuperMetroid.Core.Enemies.EnemyShotReaction", "AfterCommon");
    /// <summary>
    /// Registers this type with a registry. It adds node callbacks for write, read and visit, the
    /// three static delegate targets, and the ShotsPass catalog entry.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, nothing below runs.
        if (!__registry.Begin(typeof(EnemyShotReaction))) return;
        __registry.Node<EnemyShotReaction>(new StateGraphName("SuperMetroid.Core.Enemies.EnemyShotReaction"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_EnemyShotReaction(__writer), static (__reader) => new EnemyShotReaction(__reader, null), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_EnemyShotReaction(__visitor));
        // Each Method entry maps a signature string to a factory. The factory builds the delegate
        // over the static method when the target is null and returns null for any non-null target,
        // since a static method has no target object.
        __registry.Method<System.Func<EnemyShotHitContext, bool>>("SuperMetroid.Core.Enemies.EnemyShotReaction::NeverShowsHitBurst(SuperMetroid.Core.Enemies.EnemyShotHitContext)", static (__target) => __target is not null ? null : new global::System.Func<global::SuperMetroid.Core.Enemies.EnemyShotHitContext, bool>(global::SuperMetroid.Core.Enemies.EnemyShotReaction.NeverShowsHitBurst));
        __registry.Method<System.Func<RoomEnemyPlace, bool>>("SuperMetroid.Core.Enemies.EnemyShotReaction::SkipsEveryEnemy(SuperMetroid.Core.Enemies.RoomEnemyPlace)", static (__target) => __target is not null ? null : new global::System.Func<global::SuperMetroid.Core.Enemies.RoomEnemyPlace, bool>(global::SuperMetroid.Core.Enemies.EnemyShotReaction.SkipsEveryEnemy));
        __registry.Method<System.Func<EnemyShotHitContext, bool>>("SuperMetroid.Core.Enemies.EnemyShotReaction::AlwaysShowsHitBurst(SuperMetroid.Core.Enemies.EnemyShotHitContext)", static (__target) => __target is not null ? null : new global::System.Func<global::SuperMetroid.Core.Enemies.EnemyShotHitContext, bool>(global::SuperMetroid.Core.Enemies.EnemyShotReaction.AlwaysShowsHitBurst));
        // Lists ShotsPass by name with a getter, so the catalog returns that same shared instance.
        __registry.Catalog(typeof(EnemyShotReaction), new StateGraphName("SuperMetroid.Core.Enemies.EnemyShotReaction"), [new StateGraphCatalogMember(nameof(EnemyShotReaction.ShotsPass), static () => EnemyShotReaction.ShotsPass)]);
    }
    /// <summary>
    /// Evaluated during the type's static initialization, so initializing the type is enough to
    /// call Mark for it.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(EnemyShotReaction));
}
