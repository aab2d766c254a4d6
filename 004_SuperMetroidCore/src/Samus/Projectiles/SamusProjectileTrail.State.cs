namespace SuperMetroid.Core.Samus.Projectiles;

using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

partial class SamusProjectileTrail
{
    private static readonly StateGraphField StateField0 = new("SuperMetroid.Core.Samus.Projectiles.SamusProjectileTrail", "Left");
    private static readonly StateGraphField StateField1 = new("SuperMetroid.Core.Samus.Projectiles.SamusProjectileTrail", "Right");
    private static readonly StateGraphField StateField2 = new("SuperMetroid.Core.Samus.Projectiles.SamusProjectileTrail", "PicturedBeams");
    private static readonly StateGraphField StateField3 = new("SuperMetroid.Core.Samus.Projectiles.SamusProjectileTrail", "Origin");

    private void StateWriteRestoreOrder(IStateGraphWriter writer)
    {
        StateWriteOwn(writer);
    }

    private void StateWriteOwn(IStateGraphWriter writer)
    {
        // The count and the order of fields here must match the restoring constructor exactly,
        // field for field.
        writer.Fields(4);
        writer.Field(StateField0);
        writer.Write(this.Left);
        writer.Field(StateField1);
        writer.Write(this.Right);
        writer.Field(StateField2);
        writer.WriteEnum(this.PicturedBeams);
        writer.Field(StateField3);
        writer.WriteValue(this.Origin);
    }

    private void StateVisitOwn(IStateGraphVisitor visitor)
    {
        // Only the two sides are child nodes; PicturedBeams and Origin are written as plain values
        // with nothing beneath them.
        visitor.Child(StateField0, this.Left);
        visitor.Child(StateField1, this.Right);
    }

    private void StateVisit(IStateGraphVisitor visitor)
    {
        StateVisitOwn(visitor);
    }

    private SamusProjectileTrail(IStateGraphReader reader, StateGraphRestore restore)
    {
        // Comes before any field is read, as in every restoring constructor here.
        reader.Created(this);
        reader.Fields(4);
        reader.Field(StateField0);
        this.Left = reader.Read<SamusProjectileTrailSide>();
        reader.Field(StateField1);
        this.Right = reader.Read<SamusProjectileTrailSide>();
        reader.Field(StateField2);
        this.PicturedBeams = reader.ReadEnum<SamusBeamCombination>();
        reader.Field(StateField3);
        this.Origin = reader.Read<Position16<RoomPixels>>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry registry)
    {
        StateRegister(registry);
    }

    internal static void StateRegister(IStateGraphRegistry registry)
    {
        // When Begin refuses the type, the registrations of its dependencies below are skipped as
        // well.
        if (!registry.Begin(typeof(SamusProjectileTrail))) return;
        registry.Node<SamusProjectileTrail>(
            new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusProjectileTrail"),
            (writer, value) => value.StateWriteRestoreOrder(writer),
            reader => new SamusProjectileTrail(reader, default),
            (value, visitor) => value.StateVisit(visitor),
            null);
        // The enum and Origin's position type are registered here because this node writes them.
        registry.Enum<SamusBeamCombination>(new StateGraphName("SuperMetroid.Core.Progression.SamusBeamCombination"), false);
        Position16<RoomPixels>.StateRegister(registry);
    }
}
