namespace SuperMetroid.Core.Rooms.LevelData;

using global::SuperMetroid.Core;

public sealed partial record RoomBlockReadings : IStateGraphNode
{
    void IStateGraphNode.Describe(IStateGraphRegistry registry) => __StateRegister(registry);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Rooms.LevelData.RoomBlockReadings)))
            return;
        __registry.Node<global::SuperMetroid.Core.Rooms.LevelData.RoomBlockReadings>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.RoomBlockReadings"), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings(__writer), static (__reader) => new global::SuperMetroid.Core.Rooms.LevelData.RoomBlockReadings(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings(__visitor));
        __registry.Enum<global::SuperMetroid.Core.Rooms.LevelData.ShootableReaction>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.ShootableReaction"));
        __registry.Enum<global::SuperMetroid.Core.Rooms.LevelData.BombableReaction>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.BombableReaction"));
        __registry.Enum<global::SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction"));
        __registry.Enum<global::SuperMetroid.Core.Rooms.LevelData.SpecialAirReaction>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.SpecialAirReaction"));
        __registry.Enum<global::SuperMetroid.Core.Rooms.LevelData.SpikeReaction>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.SpikeReaction"));
        __registry.Enum<global::SuperMetroid.Core.Rooms.LevelData.GrappleReaction>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.GrappleReaction"));
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings_0 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.RoomBlockReadings", "Shootable");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings_1 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.RoomBlockReadings", "Bombable");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings_2 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.RoomBlockReadings", "Special");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings_3 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.RoomBlockReadings", "SpecialAir");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings_4 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.RoomBlockReadings", "Spike");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings_5 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.RoomBlockReadings", "Grapple");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings_6 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.RoomBlockReadings", "Slope");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings_7 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.RoomBlockReadings", "ExtensionOffset");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings_8 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.RoomBlockReadings", "ResolvedByArea");

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings(IStateGraphWriter __writer)
    {
        __writer.Fields(9);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings_0); __writer.WriteEnum<global::SuperMetroid.Core.Rooms.LevelData.ShootableReaction>(Shootable);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings_1); __writer.Write(Bombable);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings_2); __writer.Write(Special);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings_3); __writer.Write(SpecialAir);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings_4); __writer.Write(Spike);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings_5); __writer.Write(Grapple);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings_6); __writer.WriteValue<global::SuperMetroid.Core.Rooms.LevelData.SlopeGeometry>(Slope);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings_7); __writer.WriteScalar<int>(ExtensionOffset);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings_8); __writer.WriteScalar<bool>(ResolvedByArea);
        __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings(IStateGraphWriter __writer)
    {
        __writer.Fields(9);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings_0); __writer.WriteEnum<global::SuperMetroid.Core.Rooms.LevelData.ShootableReaction>(Shootable);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings_1); __writer.Write(Bombable);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings_2); __writer.Write(Special);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings_3); __writer.Write(SpecialAir);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings_4); __writer.Write(Spike);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings_5); __writer.Write(Grapple);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings_6); __writer.WriteValue<global::SuperMetroid.Core.Rooms.LevelData.SlopeGeometry>(Slope);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings_7); __writer.WriteScalar<int>(ExtensionOffset);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings_8); __writer.WriteScalar<bool>(ResolvedByArea);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings_6, Slope);
    }

    private void __StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings(__visitor);
    }

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings_0 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.RoomBlockReadings", "(Shootable)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings_1 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.RoomBlockReadings", "(Bombable)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings_2 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.RoomBlockReadings", "(Special)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings_3 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.RoomBlockReadings", "(SpecialAir)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings_4 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.RoomBlockReadings", "(Spike)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings_5 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.RoomBlockReadings", "(Grapple)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings_6 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.RoomBlockReadings", "(Slope)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings_7 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.RoomBlockReadings", "(ExtensionOffset)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_LevelData_RoomBlockReadings_8 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.RoomBlockReadings", "(ResolvedByArea)");
}
