using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;
using System;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Enemies.Projectiles;

/// <summary>
/// A projectile state that travels on a fixed trigonometry heading at a constant speed.
/// </summary>
internal sealed partial class AngledFlightState : EnemyProjectileState, IStateGraphNode
{
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Projectiles_AngledFlightState_0 = new StateGraphField("SuperMetroid.Core.Enemies.Projectiles.AngledFlightState", "heading");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Projectiles_AngledFlightState_1 = new StateGraphField("SuperMetroid.Core.Enemies.Projectiles.AngledFlightState", "Velocity");

    /// <summary>
    /// Velocity is derived from this heading once, at launch. Advance reads only Velocity, so both
    /// are saved to restore the pair together.
    /// </summary>
    private readonly TrigonometryAngle heading;

    /// <summary>
    /// Initializes a new instance of the AngledFlightState class.
    /// </summary>
    /// <param name="heading">The heading along which the projectile travels.</param>
    /// <param name="velocity">The pixel velocity per tick.</param>
    public AngledFlightState(TrigonometryAngle heading, FixedVector<RoomPixels> velocity)
    {
        this.heading = heading;
        Velocity = velocity;
    }

    /// <summary>
    /// Gets the pixel velocity per tick.
    /// </summary>
    internal FixedVector<RoomPixels> Velocity { get; }

    /// <summary>
    /// Creates a flight state that travels along the supplied heading at the supplied speed.
    /// </summary>
    /// <param name="heading">The heading along which the projectile travels.</param>
    /// <param name="speed">The pixels covered per tick.</param>
    /// <returns>The launched flight state.</returns>
    internal static AngledFlightState Launch(TrigonometryAngle heading, Int32 speed)
    {
        // The trigonometry runs once here, not on every tick. Speed is in pixels per tick.
        return new AngledFlightState(heading, EnemyMath.VelocityAlong(heading, speed));
    }

    /// <summary>
    /// Advances the projectile along its heading by one tick of travel.
    /// </summary>
    /// <param name="projectile">The projectile to advance.</param>
    internal void Advance(EnemyProjectile projectile)
    {
        // Moves exactly one Velocity step, so call it once per tick.
        projectile.Position = projectile.Position.Advance(Velocity);
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Projectiles_AngledFlightState(IStateGraphWriter __writer)
    {
        // The base state goes first and this state's own fields after it, matching the reading
        // constructor: base(__reader, __restore), then the two reads.
        __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileState(__writer);
        __StateWriteOwn_SuperMetroid_Core_Enemies_Projectiles_AngledFlightState(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Projectiles_AngledFlightState(IStateGraphWriter __writer)
    {
        // Must match the Fields(2) check in the reading constructor, in the same field order.
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Projectiles_AngledFlightState_0);
        __writer.WriteValue<TrigonometryAngle>(heading);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Projectiles_AngledFlightState_1);
        __writer.WriteValue<FixedVector<RoomPixels>>(Velocity);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Projectiles_AngledFlightState(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_Projectiles_AngledFlightState(IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileState(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Enemies_Projectiles_AngledFlightState(__visitor);
    }

    [SetsRequiredMembers]
    private AngledFlightState(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
    {
        __reader.Created(this);
        __reader.Fields(2);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Projectiles_AngledFlightState_0);
        this.heading = __reader.Read<TrigonometryAngle>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Projectiles_AngledFlightState_1);
        this.Velocity = __reader.Read<FixedVector<RoomPixels>>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    internal static new void __StateRegister(IStateGraphRegistry __registry)
    {
        Boolean __first = __registry.Begin(typeof(AngledFlightState));
        if (__first == false)
        {
            return;
        }
        __registry.Node<AngledFlightState>(new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.AngledFlightState"), (__writer, __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Projectiles_AngledFlightState(__writer);
        }, (__reader) =>
        {
            return new AngledFlightState(__reader, default);
        }, (__value, __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_Core_Enemies_Projectiles_AngledFlightState(__visitor);
        });
        // Velocity is saved as a FixedVector<RoomPixels>, so that type is registered along with
        // this node.
        FixedVector<RoomPixels>.__StateRegister(__registry);
    }
}
