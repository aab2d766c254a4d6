/*
 * Keeps a Torizo's room binding and attack helper, and uses them to spawn a drool attack when
 * health is low. A random roll is made only while health is from 1 to 349, and the spawn itself
 * goes to the attack helper. The static helpers need no instance: one applies a colour look and
 * copies its shading onto the place, the other installs a body animation. The state graph methods
 * save and restore the two references in one fixed order: room first, then attacks.
 */
using System.Collections.Frozen;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Input;

namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>Body helpers for the Torizo: its look, body animation start and low-health drool.</summary>
internal sealed partial class TorizoBody : IStateGraphNode
{
    /// <summary>Below 350 health, a pseudorandom test may spawn the drool attack.</summary>
    internal void MaybeSpawnLowHealthDrool(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace torizo,
        TorizoEnemyState torizoEnemyState
    )
    {
        // Zero health and anything from 350 up return before any roll. For example, 349 goes on to
        // the roll and 350 stops here.
        if (torizo.Health == 0 || torizo.Health >= 350)
        {
            return;
        }

        // The draw happens only after the health check, so out-of-range health uses nothing from
        // the room's random source in this method.
        var generated = _room.Random.Read();
        if (TorizoRandomRolls.LowHealthDrool.IsTakenBy(generated))
        {
            // A successful roll takes the same path as a direct call to SpawnInitialDrool.
            SpawnInitialDrool(occupant, torizo, torizoEnemyState);
        }
    }

    /// <summary>Spawns the Torizo's initial drool.</summary>
    internal void SpawnInitialDrool(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace torizo,
        TorizoEnemyState torizoEnemyState
    ) =>
        _attacks.SpawnTorizoInitialDrool(occupant, torizo, torizoEnemyState);
    /// <summary>
    /// Both fields are set either by the normal constructor or by the reader constructor, and both
    /// are written to the state graph.
    /// </summary>
    private readonly EnemyRoomBinding _room;
    private readonly TorizoAttacks _attacks;

    internal TorizoBody(
        EnemyRoomBinding room,
        TorizoAttacks attacks
    )
    {
        _room = room;
        _attacks = attacks;
    }

    /// <summary>
    /// Show must run first: the shading copied onto the place is read from the colours state after
    /// the new look is applied.
    /// </summary>
    internal static void ShowLook(RoomEnemyPlace torizo, TorizoEnemyState state, TorizoLook look)
    {
        state.Colours.Show(look);
        torizo.Shading = state.Colours.Shading;
    }

    internal static void StartTorizoBodyAnimation(
        RoomEnemyPlace torizo,
        TorizoEnemyState state,
        AnimationPlayback<TorizoBodySegment> playback
    )
    {
        // The playback is stored before the clock is told to step on its next update, so that step
        // advances the new animation.
        state.BodyPlayback = playback;
        torizo.AnimationClock.StepOnNextUpdate();
    }

    #region State Graph Methods

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Torizo_TorizoBody(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Bosses_Torizo_TorizoBody(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Bosses_Torizo_TorizoBody(IStateGraphWriter __writer)
    {
        // The count and order declared here, room then attacks, must match the reader constructor
        // below.
        __writer.Fields(2);
        
        // Field 1/2
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoBody_0);
        __writer.Write(_room);
        
        // Field 2/2
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoBody_1);
        __writer.Write(_attacks);
        
    }

    private void __StateVisitOwn_SuperMetroid_Core_Bosses_Torizo_TorizoBody(IStateGraphVisitor __visitor)
    {
        // Field 1/2
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoBody_0, _room);
        
        // Field 2/2
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoBody_1, _attacks);
    }

    private void __StateVisit_SuperMetroid_Core_Bosses_Torizo_TorizoBody(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Bosses_Torizo_TorizoBody(__visitor);
    }

    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private TorizoBody(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // The instance is registered with the reader before any of its fields are read.
        __reader.Created(this);
        
        __reader.Fields(2);
        
        // Field 1/2
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoBody_0);
        _room = __reader.Read<SuperMetroid.Core.Enemies.EnemyRoomBinding>();
        
        // Field 2/2
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoBody_1);
        _attacks = __reader.Read<TorizoAttacks>();
        
    }

    void SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }
    
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin reports false, registration ends without adding the node.
        if (!__registry.Begin(typeof(TorizoBody)))
        {
            return;
        }
        
        // The reader factory passes a default restore argument, and the last slot is null.
        __registry.Node<TorizoBody>(
            new StateGraphName(
                "SuperMetroid.Core.Bosses.Torizo.TorizoBody",
                []
            ),
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Torizo_TorizoBody(__writer),
            (__reader) => new TorizoBody(__reader, default),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Bosses_Torizo_TorizoBody(__visitor),
            null
        );
    }
    
    /// <summary>
    /// The index suffix gives the field's place in write order: 0 is the room binding and 1 is the
    /// attack helper.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Torizo_TorizoBody_0 = new(
        "SuperMetroid.Core.Bosses.Torizo.TorizoBody",
        nameof(_room)
    );
    
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Torizo_TorizoBody_1 = new(
        "SuperMetroid.Core.Bosses.Torizo.TorizoBody",
        nameof(_attacks)
    );
    #endregion # State Graph Methods
}
