/*
 * Gives steam in the elevator shaft its motion for each steam action. Holding still uses the
 * shared HoldsItsPlace instance. The rotating elevator offset uses one RidesShaftTurn built around
 * the shaft room state, and any other action throws. Writing and visiting for the state graph
 * handle the base class's members first and then the single _ridesTurn field. Restoring follows
 * the same order: the base constructor runs, then the field is read.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Areas.Ceres;

/// <summary>
/// The steam busts in the elevator shaft, where its motion is Samus's turning.
/// </summary>
internal sealed partial class CeresShaftSteamVentMotions : CeresSteamVentMotions, IStateGraphNode
{
    /// <summary>
    /// Built once per instance and returned for every rotating-offset request, so all steam asking
    /// this object for that action shares one motion.
    /// </summary>
    private readonly CeresSteamMotion.RidesShaftTurn _ridesTurn;

    public CeresShaftSteamVentMotions(CeresElevatorShaftRoomMainState shaft)
    {
        // The shaft goes through Ensure.NotNull before the motion is built around it.
        _ridesTurn = new CeresSteamMotion.RidesShaftTurn(Ensure.NotNull(shaft));
    }

    internal override CeresSteamMotion MotionOf(CeresSteamAction action)
    {
        return action switch
        {
            CeresSteamAction.HoldsItsPlace => CeresSteamMotion.HoldsItsPlace.Instance,
            CeresSteamAction.ApplyRotatingElevatorOffset => _ridesTurn,
            _ => throw new InvalidDataException($"Ceres steam has no behaviour for action {action}."),
        };
    }

    /// <summary>
    /// The base class writes first and this class's field second, the same order the restoring
    /// constructor reads them.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Areas_Ceres_CeresShaftSteamVentMotions(IStateGraphWriter __writer)
    {
        this.__StateWriteRestoreOrder_SuperMetroid_Core_Areas_Ceres_CeresSteamVentMotions(__writer);
        this.__StateWriteOwn_SuperMetroid_Core_Areas_Ceres_CeresShaftSteamVentMotions(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Areas_Ceres_CeresShaftSteamVentMotions(IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Areas_Ceres_CeresShaftSteamVentMotions_0);
        __writer.Write(this._ridesTurn);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Areas_Ceres_CeresShaftSteamVentMotions(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Areas_Ceres_CeresShaftSteamVentMotions_0, this._ridesTurn);
    }

    private void __StateVisit_SuperMetroid_Core_Areas_Ceres_CeresShaftSteamVentMotions(IStateGraphVisitor __visitor)
    {
        this.__StateVisit_SuperMetroid_Core_Areas_Ceres_CeresSteamVentMotions(__visitor);
        this.__StateVisitOwn_SuperMetroid_Core_Areas_Ceres_CeresShaftSteamVentMotions(__visitor);
    }

    [SetsRequiredMembers]
    private CeresShaftSteamVentMotions(IStateGraphReader __reader, StateGraphRestore __restore)
        : base(__reader, __restore)
    {
        // Announces this instance to the reader before its own field is read.
        __reader.Created(this);
        __reader.Fields(1);
        __reader.Field(__StateField_SuperMetroid_Core_Areas_Ceres_CeresShaftSteamVentMotions_0);
        this._ridesTurn = __reader.Read<CeresSteamMotion.RidesShaftTurn>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Registration stops when Begin reports false for this type.
        if (!__registry.Begin(typeof(CeresShaftSteamVentMotions))) return;
        __registry.Node<CeresShaftSteamVentMotions>(new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresShaftSteamVentMotions"), static (__writer, __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Areas_Ceres_CeresShaftSteamVentMotions(__writer);
        }, static (__reader) =>
        {
            return new CeresShaftSteamVentMotions(__reader, default);
        }, static (__value, __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_Core_Areas_Ceres_CeresShaftSteamVentMotions(__visitor);
        }, null);
    }

    /// <summary>
    /// The key names the class and "_ridesTurn". Writing, visiting and reading all use it, so they
    /// stay matched.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Areas_Ceres_CeresShaftSteamVentMotions_0 = new("SuperMetroid.Core.Areas.Ceres.CeresShaftSteamVentMotions", "_ridesTurn");
}
