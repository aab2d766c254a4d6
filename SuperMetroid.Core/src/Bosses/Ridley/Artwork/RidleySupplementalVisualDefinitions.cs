/*
 * Defines Ridley's wing pose as a pair of enemy frames, one for each facing. It also defines a
 * static set of supplemental frames: six wing poses, a ten-entry wing-beat cycle built from them,
 * sixteen tail-tip turn frames and three tail links. RidleyWingPose is a state-graph node whose
 * two frame ids are written as enums, and it has no child nodes to visit. The static class
 * registers the sequence, enum and TurnArcs types its members use, and lists LinkFrames,
 * TailTipFrames and WingBeat in its catalog.
 */
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Ridley.Artwork
{
    /// <summary>
    /// A wing pose of Ridley's sky-cycle poses picture, by which way the sprite faces.
    /// </summary>
    public readonly partial record struct RidleyWingPose(EnemyFrameId FacingLeft, EnemyFrameId FacingRight) : IStateGraphNode
    {
        /// <summary>
        /// Named after the two properties; the argument fields below carry the same values again
        /// under the names in parentheses.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Ridley_Artwork_RidleyWingPose_0 = new("SuperMetroid.Core.Bosses.Ridley.Artwork.RidleyWingPose", "FacingLeft");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Ridley_Artwork_RidleyWingPose_1 = new("SuperMetroid.Core.Bosses.Ridley.Artwork.RidleyWingPose", "FacingRight");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Ridley_Artwork_RidleyWingPose_0 = new("SuperMetroid.Core.Bosses.Ridley.Artwork.RidleyWingPose", "(FacingLeft)");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Ridley_Artwork_RidleyWingPose_1 = new("SuperMetroid.Core.Bosses.Ridley.Artwork.RidleyWingPose", "(FacingRight)");

        /// <summary>
        /// Writes the two values first under the argument fields, then again under the property
        /// fields. Each frame id is therefore written twice, and each block is preceded by a field
        /// count of two.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Ridley_Artwork_RidleyWingPose(IStateGraphWriter __writer)
        {
            __writer.Fields(2);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Ridley_Artwork_RidleyWingPose_0);
            __writer.WriteEnum(FacingLeft);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Ridley_Artwork_RidleyWingPose_1);
            __writer.WriteEnum(FacingRight);
            __StateWriteOwn_SuperMetroid_Core_Bosses_Ridley_Artwork_RidleyWingPose(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Bosses_Ridley_Artwork_RidleyWingPose(IStateGraphWriter __writer)
        {
            __writer.Fields(2);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_Artwork_RidleyWingPose_0);
            __writer.WriteEnum(FacingLeft);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_Artwork_RidleyWingPose_1);
            __writer.WriteEnum(FacingRight);
        }

        /// <summary>
        /// Empty because both members are enum values with no child nodes.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Bosses_Ridley_Artwork_RidleyWingPose(IStateGraphVisitor __visitor)
        {
        }

        private void __StateVisit_SuperMetroid_Core_Bosses_Ridley_Artwork_RidleyWingPose(IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_Bosses_Ridley_Artwork_RidleyWingPose(__visitor);
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(RidleyWingPose)))
            {
                return;
            }

            __registry.Node<RidleyWingPose>(new StateGraphName("SuperMetroid.Core.Bosses.Ridley.Artwork.RidleyWingPose"), (__writer, __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Ridley_Artwork_RidleyWingPose(__writer);
            }, (__reader) =>
            {
                return new RidleyWingPose(__reader, default);
            }, (__value, __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Bosses_Ridley_Artwork_RidleyWingPose(__visitor);
            }, "SuperMetroid.Core.Bosses.Ridley.Artwork.RidleyWingPose{(FacingLeft):SuperMetroid.Core.Enemies.Artwork.EnemyFrameId;(FacingRight):SuperMetroid.Core.Enemies.Artwork.EnemyFrameId;FacingLeft:SuperMetroid.Core.Enemies.Artwork.EnemyFrameId;FacingRight:SuperMetroid.Core.Enemies.Artwork.EnemyFrameId;}");
            // Registers the frame-id enum that both members are written as.
            __registry.Enum<EnemyFrameId>(new StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId"));
        }
    }

    /// <summary>
    /// Supplemental Ridley visual definitions: the tail links, the wing-beat poses and the
    /// turn frames of the tail tip.
    /// </summary>
    internal static partial class RidleySupplementalVisualDefinitions
    {
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            // When Begin returns false, nothing more is registered. Otherwise the method names the
            // class, registers the wing-pose and frame-id sequences, the frame-id enum and
            // TurnArcs of frame ids, and then lists the catalog members.
            if (!__registry.Begin(typeof(RidleySupplementalVisualDefinitions)))
            {
                return;
            }

            __registry.Name(typeof(RidleySupplementalVisualDefinitions), new StateGraphName("SuperMetroid.Core.Bosses.Ridley.Artwork.RidleySupplementalVisualDefinitions"));
            __registry.Sequence<RidleyWingPose>();
            __registry.Enum<EnemyFrameId>(new StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId"));
            // TailTipFrames is a TurnArcs of frame ids built from a wrapped angle and sixteen
            // frames. Their named directions fall by about 22.5 degrees at each step, from 180
            // down through 0 and round to 202.
            TurnArcs<EnemyFrameId>.__StateRegister(__registry);
            __registry.Sequence<EnemyFrameId>();
            __registry.Enum<EnemyFrameId>(new StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId"));
            __registry.Sequence<EnemyFrameId>();
            TurnArcs<EnemyFrameId>.__StateRegister(__registry);
            __registry.Sequence<RidleyWingPose>();
            // The six pose properties and the three link properties are not listed on their own;
            // WingBeat and LinkFrames hold their values.
            __registry.Catalog(typeof(RidleySupplementalVisualDefinitions), new StateGraphName("SuperMetroid.Core.Bosses.Ridley.Artwork.RidleySupplementalVisualDefinitions"), new StateGraphCatalogMember[] { new StateGraphCatalogMember(nameof(LinkFrames), () => LinkFrames), new StateGraphCatalogMember(nameof(TailTipFrames), () => TailTipFrames), new StateGraphCatalogMember(nameof(WingBeat), () => WingBeat) });
        }

        /// <summary>
        /// Each pose pairs the left-facing and right-facing frame of one wing position. These six
        /// poses must stay declared above WingBeat, because static initializers run in textual
        /// order and a pose read earlier would still hold its default value.
        /// </summary>
        internal static RidleyWingPose WingsRaised { get; } = new(EnemyFrameId.RidleyWingFacingLeftRaised, EnemyFrameId.RidleyWingFacingRightRaised);

        internal static RidleyWingPose WingsLowering { get; } = new(EnemyFrameId.RidleyWingFacingLeftLowering, EnemyFrameId.RidleyWingFacingRightLowering);

        internal static RidleyWingPose WingsEdgeOn { get; } = new(EnemyFrameId.RidleyWingFacingLeftEdgeOn, EnemyFrameId.RidleyWingFacingRightEdgeOn);

        internal static RidleyWingPose WingsEdgeOnTilted { get; } = new(EnemyFrameId.RidleyWingFacingLeftEdgeOnTilted, EnemyFrameId.RidleyWingFacingRightEdgeOnTilted);

        internal static RidleyWingPose WingsDipping { get; } = new(EnemyFrameId.RidleyWingFacingLeftDipping, EnemyFrameId.RidleyWingFacingRightDipping);

        /// <summary>
        /// WingsDown is the turning point of WingBeat. The cycle steps Raised, Lowering, EdgeOn,
        /// EdgeOnTilted and Dipping to Down at index 5, then back up to Lowering at index 9. Only
        /// Raised and Down appear once in the ten entries, so the next beat restarts cleanly at
        /// index 0.
        /// </summary>
        internal static RidleyWingPose WingsDown { get; } = new(EnemyFrameId.RidleyWingFacingLeftDown, EnemyFrameId.RidleyWingFacingRightDown);

        /// <summary>
        /// One wing-beat cycle of his sky-cycle poses.
        /// </summary>
        internal static IReadOnlyList<RidleyWingPose> WingBeat { get; } = [WingsRaised, WingsLowering, WingsEdgeOn, WingsEdgeOnTilted, WingsDipping, WingsDown, WingsDipping, WingsEdgeOnTilted, WingsEdgeOn, WingsLowering];

        /// <summary>
        /// The turn frames of the tail tip: 16 poses with the tip pointing toward 180, 157, 135,
        /// 112, 90, 67, 45, 22, 0, 337, 315, 292, 270, 247, 225 and 202 degrees.
        /// </summary>
        internal static TurnArcs<EnemyFrameId> TailTipFrames { get; } = new(TrigonometryAngle.Wrapped(-8), EnemyFrameId.RidleyTailTipPointingToward180, EnemyFrameId.RidleyTailTipPointingToward157, EnemyFrameId.RidleyTailTipPointingToward135, EnemyFrameId.RidleyTailTipPointingToward112, EnemyFrameId.RidleyTailTipPointingToward90, EnemyFrameId.RidleyTailTipPointingToward67, EnemyFrameId.RidleyTailTipPointingToward45, EnemyFrameId.RidleyTailTipPointingToward22, EnemyFrameId.RidleyTailTipPointingToward0, EnemyFrameId.RidleyTailTipPointingToward337, EnemyFrameId.RidleyTailTipPointingToward315, EnemyFrameId.RidleyTailTipPointingToward292, EnemyFrameId.RidleyTailTipPointingToward270, EnemyFrameId.RidleyTailTipPointingToward247, EnemyFrameId.RidleyTailTipPointingToward225, EnemyFrameId.RidleyTailTipPointingToward202);

        /// <summary>
        /// The links of Ridley's tail chain, from the base outward.
        /// </summary>
        internal static EnemyFrameId BaseLink => EnemyFrameId.RidleyTailBaseLink;

        /// <summary>
        /// LinkFrames keeps the base-to-outer order, so index 0 is the base link, index 1 this
        /// middle link and index 2 the outer link.
        /// </summary>
        internal static EnemyFrameId MiddleLink => EnemyFrameId.RidleyTailMiddleLink;

        internal static EnemyFrameId OuterLink => EnemyFrameId.RidleyTailOuterLink;

        /// <summary>
        /// Unlike WingBeat, this list does not depend on declaration order, because the link
        /// properties return enum constants rather than initialized fields.
        /// </summary>
        internal static IReadOnlyList<EnemyFrameId> LinkFrames { get; } = [BaseLink, MiddleLink, OuterLink];

        /// <summary>
        /// Calls Mark as part of the class's static field initialization.
        /// </summary>
        private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(RidleySupplementalVisualDefinitions));
    }
}
