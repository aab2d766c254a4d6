/*
 * Registers how a Mother Brain body enemy is created. The factory supplies a creation delegate for
 * the body definition and lists the head and tubes as joined definitions without giving them one.
 * CreateBody forwards each spawn to species.CreateBody along with the stored warning and ignores
 * the spawn settings. State-graph registration saves the two constructor arguments. It also
 * registers CreateBody under a signature string, so a spawn delegate bound to a factory can be
 * rebuilt, and it catalogs the Placed list.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.Core;
using SuperMetroid.Core.Bosses.Artwork;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Rooms.Backgrounds;

namespace SuperMetroid.Core.Bosses.MotherBrain;
internal sealed partial class MotherBrainBodyFactory : IEnemyEntityFactory, IStateGraphNode
{
    /// <summary>
    /// Behavior object that builds the body; it is saved as a constructor argument.
    /// </summary>
    private MotherBrainBehavior species;
    /// <summary>
    /// Warning handed to every body this factory creates.
    /// </summary>
    private RoomWarning zebesWarning;

    public MotherBrainBodyFactory(MotherBrainBehavior species, RoomWarning zebesWarning)
    {
        this.species = species;
        this.zebesWarning = zebesWarning;
    }

    public void OfferCreations(EnemySpeciesRegistrar registrar)
    {
        // Checks registrar for null first. Only the MotherBrainBody definition is given the
        // CreateBody delegate.
        Ensure.NotNull(registrar, "registrar").Spawns<EnemySpawnSettings>([EnemyDefinitionId.MotherBrainBody], CreateBody);
        // Head and tubes are joined through the same registrar with no creation delegate here.
        registrar.Joins([EnemyDefinitionId.MotherBrainHead, EnemyDefinitionId.MotherBrainTubes]);
    }

    private EnemyOccupant CreateBody(RoomEnemyOccupant occupant, EnemySpawnSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common)
    {
        // The settings argument is not used; every body gets the warning captured at construction.
        return species.CreateBody(occupant, place, common, zebesWarning);
    }

    /// <summary>
    /// Lists all three definitions, body first, then head and tubes.
    /// </summary>
    internal static System.Collections.Generic.IReadOnlyList<SuperMetroid.Core.Enemies.EnemyDefinitionId> Placed { get; } = [EnemyDefinitionId.MotherBrainBody, EnemyDefinitionId.MotherBrainHead, EnemyDefinitionId.MotherBrainTubes];
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyFactory_0 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyFactory", "species");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyFactory_1 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyFactory", "zebesWarning");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyFactory_0 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyFactory", "(species)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyFactory_1 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyFactory", "(zebesWarning)");
    /// <summary>
    /// Runs Mark with this type during static field initialization.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(MotherBrainBodyFactory));

    /// <summary>
    /// Writes species and zebesWarning in constructor order. No base-class state follows because
    /// the factory has no base class.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyFactory(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyFactory_0);
        __writer.Write(species);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyFactory_1);
        __writer.Write(zebesWarning);
        __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyFactory(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyFactory(IStateGraphWriter __writer)
    {
        // Declares zero own fields, since both fields already go out as arguments.
        __writer.Fields(0);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyFactory(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyFactory_0, species);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyFactory_1, zebesWarning);
    }

    private void __StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyFactory(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyFactory(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (! __registry.Begin(typeof(MotherBrainBodyFactory)))
        {
            return;
        }
        // Registers the writer, a factory that builds the factory object from a reader, and the
        // visitor.
        __registry.Node<MotherBrainBodyFactory>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyFactory"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyFactory(__writer), (__reader) => new MotherBrainBodyFactory(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyFactory(__visitor));
        // Registers EnemyDefinitionId and sequences of it, the element type of Placed.
        __registry.Enum<SuperMetroid.Core.Enemies.EnemyDefinitionId>(new (@"SuperMetroid.Core.Enemies.EnemyDefinitionId"), false);
        __registry.Sequence<SuperMetroid.Core.Enemies.EnemyDefinitionId>();
        // Names CreateBody by its full signature. The resolver returns a delegate bound to the
        // target when the target is a MotherBrainBodyFactory, and null for any other target.
        __registry.Method<SuperMetroid.Core.Enemies.EnemySpawnCreation<SuperMetroid.Core.Enemies.EnemySpawnSettings>>(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyFactory::CreateBody(SuperMetroid.Core.Enemies.RoomEnemyOccupant,SuperMetroid.Core.Enemies.EnemySpawnSettings,SuperMetroid.Core.Enemies.RoomEnemyPlace,SuperMetroid.Core.Enemies.EnemyCommonParticipation)", target => target is MotherBrainBodyFactory factory ? new SuperMetroid.Core.Enemies.EnemySpawnCreation<SuperMetroid.Core.Enemies.EnemySpawnSettings>(factory.CreateBody) : null);
        __registry.Enum<SuperMetroid.Core.Enemies.EnemyDefinitionId>(new (@"SuperMetroid.Core.Enemies.EnemyDefinitionId"), false);
        __registry.Sequence<SuperMetroid.Core.Enemies.EnemyDefinitionId>();
        // Exposes Placed in the catalog through a getter, so each read returns the current list.
        __registry.Catalog(typeof(MotherBrainBodyFactory), new("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyFactory"), [new StateGraphCatalogMember("Placed", () => Placed)]);
    }
}
