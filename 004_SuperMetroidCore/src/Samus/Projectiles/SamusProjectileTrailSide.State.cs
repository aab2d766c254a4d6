namespace SuperMetroid.Core.Samus.Projectiles;

using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

partial class SamusProjectileTrailSide
{
    private static readonly StateGraphField StateField0 = new("SuperMetroid.Core.Samus.Projectiles.SamusProjectileTrailSide", "Offset");
    private static readonly StateGraphField StateField1 = new("SuperMetroid.Core.Samus.Projectiles.SamusProjectileTrailSide", "Animation");
    private static readonly StateGraphField StateField2 = new("SuperMetroid.Core.Samus.Projectiles.SamusProjectileTrailSide", "DisplayedOffset");

    private void StateWriteRestoreOrder(IStateGraphWriter writer)
    {
        StateWriteOwn(writer);
    }

    private void StateWriteOwn(IStateGraphWriter writer)
    {
        // Three fields, in the order the restoring constructor reads them; adding one means
        // changing both places and the count.
        writer.Fields(3);
        writer.Field(StateField0);
        writer.WriteValue(this.Offset);
        writer.Field(StateField1);
        // Animation is written as a node, while both offsets are written as values.
        writer.Write(this.Animation);
        writer.Field(StateField2);
        writer.WriteValue(this.DisplayedOffset);
    }

    private void StateVisitOwn(IStateGraphVisitor visitor)
    {
        // Only Animation is a child node; the two offsets are plain values.
        visitor.Child(StateField1, this.Animation);
    }

    private void StateVisit(IStateGraphVisitor visitor)
    {
        StateVisitOwn(visitor);
    }

    private SamusProjectileTrailSide(IStateGraphReader reader, StateGraphRestore restore)
    {
        reader.Created(this);
        reader.Fields(3);
        reader.Field(StateField0);
        this.Offset = reader.Read<Offset16<RoomPixels>>();
        reader.Field(StateField1);
        this.Animation = reader.Read<AnimationPlayer<ProjectileTrailRun, ProjectileTrailFrame, ProjectileTrailCue>>();
        reader.Field(StateField2);
        this.DisplayedOffset = reader.Read<Offset16<RoomPixels>>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry registry)
    {
        StateRegister(registry);
    }

    internal static void StateRegister(IStateGraphRegistry registry)
    {
        if (!registry.Begin(typeof(SamusProjectileTrailSide))) return;
        registry.Node<SamusProjectileTrailSide>(
            new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusProjectileTrailSide"),
            (writer, value) => value.StateWriteRestoreOrder(writer),
            reader => new SamusProjectileTrailSide(reader, default),
            (value, visitor) => value.StateVisit(visitor),
            null);
        // Each type this side writes is registered here, including the three enums that the
        // animation player is built from.
        Offset16<RoomPixels>.StateRegister(registry);
        registry.Enum<ProjectileTrailRun>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.ProjectileTrailRun"), false);
        registry.Enum<ProjectileTrailFrame>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.ProjectileTrailFrame"), false);
        registry.Enum<ProjectileTrailCue>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.ProjectileTrailCue"), false);
        AnimationPlayer<ProjectileTrailRun, ProjectileTrailFrame, ProjectileTrailCue>.StateRegister(registry);
    }
}
