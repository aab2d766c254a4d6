/*
 * Wraps the room's FX overlay state so enemy code can ask for liquid movement, and saves that
 * overlay through the state graph. Writing puts the overlay out twice: first in a one-field block
 * under the "(fxOverlay)" argument tag, then in the own-field block under the FxOverlay property
 * tag. Visiting reports the overlay once, as the single child.
 */
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies
{
    internal sealed partial class EnemyRoomFx : IStateGraphNode
    {
        private static readonly Type __StateType = typeof(EnemyRoomFx);
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemyRoomFx_0 = new ("SuperMetroid.Core.Enemies.EnemyRoomFx", nameof(FxOverlay));
        /// <summary>
        /// The name in parentheses keeps the constructor-argument tag apart from the FxOverlay
        /// property tag of the same owner.
        /// </summary>
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_EnemyRoomFx_0 = new ("SuperMetroid.Core.Enemies.EnemyRoomFx", "(fxOverlay)");

        /// <summary>
        /// The overlay passes through Ensure.NotNull, so PublishLiquidMotion always has an overlay
        /// to forward to.
        /// </summary>
        public EnemyRoomFx(RoomFxOverlayState fxOverlay)
        {
            FxOverlay = Ensure.NotNull(fxOverlay, nameof(fxOverlay));
        }

        internal RoomFxOverlayState FxOverlay { get; }

        /// <summary>
        /// Target, velocity and delay go unchanged to FxOverlay.MoveLiquidTo, with no checks or
        /// conversion here.
        /// </summary>
        internal void PublishLiquidMotion(
            int target,
            SignedEightEight velocity,
            int delay) => FxOverlay.MoveLiquidTo(target, velocity, delay);

        /// <summary>
        /// The argument block (one field, the overlay) is written before the own-field block, so a
        /// reader must take the two blocks in that order.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_EnemyRoomFx(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_EnemyRoomFx_0);
            __writer.Write(FxOverlay);
            __StateWriteOwn_SuperMetroid_Core_Enemies_EnemyRoomFx(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Enemies_EnemyRoomFx(IStateGraphWriter __writer)
        {
            // Carries the same overlay reference as the argument block, this time under the
            // property tag.
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemyRoomFx_0);
            __writer.Write(FxOverlay);
            return;
        }

        private void __StateVisitOwn_SuperMetroid_Core_Enemies_EnemyRoomFx(IStateGraphVisitor __visitor)
        {
            // The overlay is reported once, under the property tag, even though it is written
            // twice.
            __visitor.Child(__StateField_SuperMetroid_Core_Enemies_EnemyRoomFx_0, FxOverlay);
            return;
        }

        private void __StateVisit_SuperMetroid_Core_Enemies_EnemyRoomFx(IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_Enemies_EnemyRoomFx(__visitor);
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        /// <summary>
        /// Registration only goes on when Begin returns true; the creator delegate passes the
        /// reader to the private (reader, restore) constructor.
        /// </summary>
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(__StateType))
            {
                return;
            }

            __registry.Node<EnemyRoomFx>(new StateGraphName("SuperMetroid.Core.Enemies.EnemyRoomFx"), static (IStateGraphWriter __writer, EnemyRoomFx __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_EnemyRoomFx(__writer);
            }, static (IStateGraphReader __reader) =>
            {
                return new EnemyRoomFx(__reader, default);
            }, static (EnemyRoomFx __value, IStateGraphVisitor __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Enemies_EnemyRoomFx(__visitor);
            });
        }
    }
}
