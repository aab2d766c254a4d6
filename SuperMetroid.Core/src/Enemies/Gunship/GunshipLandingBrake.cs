/*
 * A cursor into the GunshipMotionDefinitions.LandingBrakeYDeltas table that steps through the
 * vertical deltas once. Next returns null after the last entry, so the sequence ends instead of
 * wrapping as GunshipIdleBob does. Start from First and follow Next until it returns null. Only
 * the index is saved to the state graph, and a restored value reads its delta from the table
 * again.
 */
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Enemies.Gunship;

public readonly partial record struct GunshipLandingBrake : IStateGraphNode
{
    /// <summary>
    /// Index into LandingBrakeYDeltas; it is set only by First, Next or restore.
    /// </summary>
    private readonly int place;

    private GunshipLandingBrake(int place)
    {
        this.place = place;
    }

    public static GunshipLandingBrake First => new(0);

    private int Place => place;

    /// <summary>
    /// Read from the table on each access; with an empty table, even First throws here.
    /// </summary>
    public int YDelta => GunshipMotionDefinitions.LandingBrakeYDeltas[Place];

    /// <summary>
    /// With three entries, place 1 gives 2, but place 2 fails the check 3 &lt; 3 and returns null,
    /// which ends the brake.
    /// </summary>
    public GunshipLandingBrake? Next =>
        Place + 1 < GunshipMotionDefinitions.LandingBrakeYDeltas.Length
            ? new GunshipLandingBrake(Place + 1)
            : null;

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Gunship_GunshipLandingBrake(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Enemies_Gunship_GunshipLandingBrake(__writer);
    }
    
    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Gunship_GunshipLandingBrake(IStateGraphWriter __writer)
    {
        // Place is the only field written, which matches the one read in the restore constructor
        // and the shape string.
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Gunship_GunshipLandingBrake_0);
        __writer.WriteScalar(this.Place);
    }
    
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Gunship_GunshipLandingBrake(IStateGraphVisitor __visitor)
    {
    }
    
    private void __StateVisit_SuperMetroid_Core_Enemies_Gunship_GunshipLandingBrake(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_Gunship_GunshipLandingBrake(__visitor);
    }
    
    [SetsRequiredMembers]
    private GunshipLandingBrake(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Fields(1);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Gunship_GunshipLandingBrake_0);
        this.place = __reader.ReadScalar<int>();
    }
    
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Gunship_GunshipLandingBrake_0 = new StateGraphField("SuperMetroid.Core.Enemies.Gunship.GunshipLandingBrake", "Place");
    
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }
    
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Returns early when Begin reports false, so the Node call below is skipped.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Gunship.GunshipLandingBrake))) return;
        var __name = new StateGraphName("SuperMetroid.Core.Enemies.Gunship.GunshipLandingBrake");
        __registry.Node<global::SuperMetroid.Core.Enemies.Gunship.GunshipLandingBrake>(
            __name,
            (__writer, __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Gunship_GunshipLandingBrake(__writer);
            },
            __reader => new global::SuperMetroid.Core.Enemies.Gunship.GunshipLandingBrake(__reader, default),
            (__value, __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Enemies_Gunship_GunshipLandingBrake(__visitor);
            },
            "SuperMetroid.Core.Enemies.Gunship.GunshipLandingBrake{Place:int;}");
    }
}
