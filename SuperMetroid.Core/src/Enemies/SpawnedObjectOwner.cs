/*
 * Identifies which sprite-tile sheet a spawned object draws from, as a pair of an optional
 * spawning enemy and a private sheet kind, and takes part in the state graph as a node. Values
 * come from the static members and Of, or from the reader constructor. That constructor reads the
 * two fields in the same order the own-field writer emits them. Because Kind is part of the record
 * struct's equality, two values with the same Spawner can still differ.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Enemies;

/// <summary>
/// Logical sprite-tile sheet for spawned objects.
/// <see cref="Shared"/> is the default layout; <see cref="MotherBrainTankGlass"/> is the Mother Brain Body tank glass sheet;
/// <see cref="Of"/> selects the sheet of the spawning enemy.
/// </summary>
public readonly partial record struct SpawnedObjectOwner : IStateGraphNode, IEquatable<SpawnedObjectOwner>
{ private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_SpawnedObjectOwner_0 = new StateGraphField("SuperMetroid.Core.Enemies.SpawnedObjectOwner", "Spawner"); private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_SpawnedObjectOwner_1 = new StateGraphField("SuperMetroid.Core.Enemies.SpawnedObjectOwner", "Kind");private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_SpawnedObjectOwner(IStateGraphWriter __writer)
    {
        // This struct has no constructor-argument block, so its restore-order form is just the
        // own-field block: Spawner, then Kind.
        __StateWriteOwn_SuperMetroid_Core_Enemies_SpawnedObjectOwner(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_SpawnedObjectOwner(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_SpawnedObjectOwner_0);
        __writer.Write(Spawner);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_SpawnedObjectOwner_1);
        __writer.WriteEnum<global::SuperMetroid.Core.Enemies.SpawnedObjectOwner.SheetKind>(Kind);
    }

    /// <summary>
    /// Neither Spawner nor Kind is passed to the visitor, so a visit finds no children here.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_SpawnedObjectOwner(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_SpawnedObjectOwner(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_SpawnedObjectOwner(__visitor);
    }

    /// <summary>
    /// Reads Spawner as a nullable EnemyDefinitionId and Kind as an enum, in the same order they
    /// are written. The result can hold any pairing of Spawner and Kind, including pairings the
    /// static members never produce.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private SpawnedObjectOwner(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Fields(2);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_SpawnedObjectOwner_0);
        Spawner = __reader.Read<global::SuperMetroid.Core.Enemies.EnemyDefinitionId?>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_SpawnedObjectOwner_1);
        Kind = __reader.ReadEnum<global::SuperMetroid.Core.Enemies.SpawnedObjectOwner.SheetKind>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(SpawnedObjectOwner)))
        {
            return;
        }
        // The final argument spells out the field layout: Spawner as a nullable EnemyDefinitionId
        // and Kind as the nested SheetKind.
        __registry.Node<global::SuperMetroid.Core.Enemies.SpawnedObjectOwner>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.SpawnedObjectOwner"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_SpawnedObjectOwner(__writer), (__reader) => new global::SuperMetroid.Core.Enemies.SpawnedObjectOwner(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_SpawnedObjectOwner(__visitor), "SuperMetroid.Core.Enemies.SpawnedObjectOwner{Spawner:SuperMetroid.Core.Enemies.EnemyDefinitionId?;Kind:SuperMetroid.Core.Enemies.SpawnedObjectOwner+SheetKind;}");
__registry.Enum<global::SuperMetroid.Core.Enemies.EnemyDefinitionId>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.EnemyDefinitionId"), false);
__registry.Enum<global::SuperMetroid.Core.Enemies.SpawnedObjectOwner.SheetKind>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.SpawnedObjectOwner+SheetKind"), false);
__registry.Enum<global::SuperMetroid.Core.Enemies.SpawnedObjectOwner.SheetKind>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.SpawnedObjectOwner+SheetKind"), false);
    }

    /// <summary>
    /// Shared is the first member, so its value is zero. As a result, default(SpawnedObjectOwner)
    /// has Spawner null and Kind Shared, and it equals Shared.
    /// </summary>
    private enum SheetKind
    {
        Shared,
        Spawner,
        MotherBrainTankGlass,
        CeresElevatorDoor,
        CeresSteam,
        TourianEntranceStatue,
    }

    /// <summary>
    /// This constructor is private, so apart from restore every value comes from one of the named
    /// members below. Of is the only one that sets Kind to Spawner.
    /// </summary>
    private SpawnedObjectOwner(EnemyDefinitionId? spawner, SheetKind kind)
    {
        Spawner = spawner;
        Kind = kind;
    }

    public static SpawnedObjectOwner Shared => new(spawner: null, SheetKind.Shared);

    /// <summary>
    /// This value has the same Spawner as Of(EnemyDefinitionId.MotherBrainBody) but a different
    /// Kind. The two therefore compare unequal, and only this one reports IsMotherBrainTankGlass.
    /// </summary>
    public static SpawnedObjectOwner MotherBrainTankGlass => new(EnemyDefinitionId.MotherBrainBody, SheetKind.MotherBrainTankGlass);

    /// <summary>The sheets of their own that no spawner names: their Spawner is null, and only
    /// Kind tells them from Shared.</summary>
    public static SpawnedObjectOwner CeresElevatorDoor => new(spawner: null, SheetKind.CeresElevatorDoor);

    public static SpawnedObjectOwner CeresSteam => new(spawner: null, SheetKind.CeresSteam);

    public static SpawnedObjectOwner TourianEntranceStatue => new(spawner: null, SheetKind.TourianEntranceStatue);

    public static SpawnedObjectOwner Of(EnemyDefinitionId spawner) => new(spawner, SheetKind.Spawner);

    public EnemyDefinitionId? Spawner { get; }

    private SheetKind Kind { get; }

    /// <summary>
    /// Checks Kind alone. A value whose Spawner is MotherBrainBody but whose Kind is Spawner gives
    /// false.
    /// </summary>
    public bool IsMotherBrainTankGlass => Kind == SheetKind.MotherBrainTankGlass;

    /// <summary>
    /// The sheet-kind check must come first. Without it the tank glass would print as
    /// MotherBrainBody, the same as Of(MotherBrainBody), and the other own sheets as Shared.
    /// </summary>
    public override string ToString() => Kind is not (SheetKind.Shared or SheetKind.Spawner) ? Kind.ToString() : Spawner is { } spawner ? spawner.ToString() : "Shared";
}
