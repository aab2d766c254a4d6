/*
 * Bundles twelve pieces of per-frame state (input, HUD, background scroll, colour latch, display,
 * two sprite buffers, screen layers, player, room, suit pickup and x-ray) into one record and
 * makes it a node in a state graph. __StateRegister gives the registry three static lambdas: one
 * writes an instance, one rebuilds it through the private reader constructor, and one visits its
 * children. Writing emits a field count of twelve, then a tag and a value for each property in a
 * fixed order. The reader takes them back in that same sequence, so the tag table, writer, reader
 * and visitor must list the properties in step.
 */
using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Hud;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Abilities;

namespace SuperMetroid.Core.World
{
    internal sealed partial record AcceptedFrameBoundaryDependencies : IStateGraphNode
    {
        /// <summary>
        /// Tags pair the record's full type name with one property name. Indexes 0 to 11 follow the
        /// order used by the writer, reader and visitor, and each tag is passed to the writer or
        /// reader just before its value.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_0 = new("SuperMetroid.Core.World.AcceptedFrameBoundaryDependencies", "Input");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_1 = new("SuperMetroid.Core.World.AcceptedFrameBoundaryDependencies", "Hud");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_2 = new("SuperMetroid.Core.World.AcceptedFrameBoundaryDependencies", "BackgroundScroll");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_3 = new("SuperMetroid.Core.World.AcceptedFrameBoundaryDependencies", "Colours");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_4 = new("SuperMetroid.Core.World.AcceptedFrameBoundaryDependencies", "Display");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_5 = new("SuperMetroid.Core.World.AcceptedFrameBoundaryDependencies", "DisplayedSprites");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_6 = new("SuperMetroid.Core.World.AcceptedFrameBoundaryDependencies", "ScreenLayers");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_7 = new("SuperMetroid.Core.World.AcceptedFrameBoundaryDependencies", "Sprites");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_8 = new("SuperMetroid.Core.World.AcceptedFrameBoundaryDependencies", "Player");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_9 = new("SuperMetroid.Core.World.AcceptedFrameBoundaryDependencies", "Room");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_10 = new("SuperMetroid.Core.World.AcceptedFrameBoundaryDependencies", "SuitPickup");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_11 = new("SuperMetroid.Core.World.AcceptedFrameBoundaryDependencies", "Xray");

        public required SuperMetroid.Core.Gameplay.AcceptedFrameInput Input { get; init; }

        public required SuperMetroid.Core.Hud.HudState Hud { get; init; }

        public required SuperMetroid.Core.Rooms.Backgrounds.BackgroundScrollState BackgroundScroll { get; init; }

        /// <summary>
        /// Unlike the other properties, this one is typed by an interface, and the reader is asked
        /// for that interface type when it restores this slot.
        /// </summary>
        public required SuperMetroid.Core.IFrameColourLatch Colours { get; init; }

        public required SuperMetroid.Core.Gameplay.GameplayDisplayState Display { get; init; }

        /// <summary>
        /// Sprites below has the same type, but it is a separate slot with its own tag. The reader
        /// fills slots by position, so swapping the two read steps would quietly swap the buffers
        /// on restore with no type error.
        /// </summary>
        public required SuperMetroid.Core.Assets.SpriteFrameBuffer DisplayedSprites { get; init; }

        public required SuperMetroid.Core.World.GameplayScreenLayers ScreenLayers { get; init; }

        public required SuperMetroid.Core.Assets.SpriteFrameBuffer Sprites { get; init; }

        public required SuperMetroid.Core.Samus.SamusFrameState Player { get; init; }

        public required SuperMetroid.Core.World.ActiveRoomState Room { get; init; }

        public required SuperMetroid.Core.Samus.Abilities.SamusSuitPickupState SuitPickup { get; init; }

        public required SuperMetroid.Core.World.XrayReveal Xray { get; init; }

        /// <summary>
        /// The record declares no base record, so no inherited state is written first, and its own
        /// fields make up the whole payload.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies(IStateGraphWriter __writer)
        {
            __StateWriteOwn_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies(IStateGraphWriter __writer)
        {
            // The count of twelve must equal the number of Field/Write pairs below and the count
            // the reader constructor passes. Adding a thirteenth property means raising both
            // counts and adding a tag plus a write, a read and a visit step for it.
            __writer.Fields(12);
            __writer.Field(__StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_0);
            __writer.Write(Input);
            __writer.Field(__StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_1);
            __writer.Write(Hud);
            __writer.Field(__StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_2);
            __writer.Write(BackgroundScroll);
            __writer.Field(__StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_3);
            __writer.Write(Colours);
            __writer.Field(__StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_4);
            __writer.Write(Display);
            __writer.Field(__StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_5);
            __writer.Write(DisplayedSprites);
            __writer.Field(__StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_6);
            __writer.Write(ScreenLayers);
            __writer.Field(__StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_7);
            __writer.Write(Sprites);
            __writer.Field(__StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_8);
            __writer.Write(Player);
            __writer.Field(__StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_9);
            __writer.Write(Room);
            __writer.Field(__StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_10);
            __writer.Write(SuitPickup);
            __writer.Field(__StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_11);
            __writer.Write(Xray);
        }

        /// <summary>
        /// Reports each property to the visitor as a child under the same tag the writer uses, in
        /// the same order. Unlike writing, no field count is announced first.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies(IStateGraphVisitor __visitor)
        {
            __visitor.Child(__StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_0, Input);
            __visitor.Child(__StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_1, Hud);
            __visitor.Child(__StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_2, BackgroundScroll);
            __visitor.Child(__StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_3, Colours);
            __visitor.Child(__StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_4, Display);
            __visitor.Child(__StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_5, DisplayedSprites);
            __visitor.Child(__StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_6, ScreenLayers);
            __visitor.Child(__StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_7, Sprites);
            __visitor.Child(__StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_8, Player);
            __visitor.Child(__StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_9, Room);
            __visitor.Child(__StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_10, SuitPickup);
            __visitor.Child(__StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_11, Xray);
        }

        /// <summary>
        /// Mirrors the restore-order writer: with no base record, visiting this node means visiting
        /// only its own children.
        /// </summary>
        private void __StateVisit_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies(IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies(__visitor);
        }

        /// <summary>
        /// Callers using this constructor must set all twelve required properties in an object
        /// initializer, because the language rejects construction that leaves a required member
        /// unset.
        /// </summary>
        public AcceptedFrameBoundaryDependencies()
        {
        }

        /// <summary>
        /// SetsRequiredMembers lets the compiler accept this constructor as setting every required
        /// member, so the reader lambda in __StateRegister can call it without an initializer. It
        /// is private, so the only caller shown is that lambda.
        /// </summary>
        [SetsRequiredMembers]
        private AcceptedFrameBoundaryDependencies(IStateGraphReader __reader, StateGraphRestore __restore)
        {
            // The new instance is handed to the reader before any field is read, so the reader
            // holds it ahead of its twelve children.
            __reader.Created(this);
            // Must match the count the writer emits. Each Field call below names the tag expected
            // next, and each Read takes the value of that slot.
            __reader.Fields(12);
            __reader.Field(__StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_0);
            Input = __reader.Read<SuperMetroid.Core.Gameplay.AcceptedFrameInput>();
            __reader.Field(__StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_1);
            Hud = __reader.Read<SuperMetroid.Core.Hud.HudState>();
            __reader.Field(__StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_2);
            BackgroundScroll = __reader.Read<SuperMetroid.Core.Rooms.Backgrounds.BackgroundScrollState>();
            __reader.Field(__StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_3);
            Colours = __reader.Read<SuperMetroid.Core.IFrameColourLatch>();
            __reader.Field(__StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_4);
            Display = __reader.Read<SuperMetroid.Core.Gameplay.GameplayDisplayState>();
            __reader.Field(__StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_5);
            DisplayedSprites = __reader.Read<SuperMetroid.Core.Assets.SpriteFrameBuffer>();
            __reader.Field(__StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_6);
            ScreenLayers = __reader.Read<SuperMetroid.Core.World.GameplayScreenLayers>();
            __reader.Field(__StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_7);
            Sprites = __reader.Read<SuperMetroid.Core.Assets.SpriteFrameBuffer>();
            __reader.Field(__StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_8);
            Player = __reader.Read<SuperMetroid.Core.Samus.SamusFrameState>();
            __reader.Field(__StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_9);
            Room = __reader.Read<SuperMetroid.Core.World.ActiveRoomState>();
            __reader.Field(__StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_10);
            SuitPickup = __reader.Read<SuperMetroid.Core.Samus.Abilities.SamusSuitPickupState>();
            __reader.Field(__StateField_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies_11);
            Xray = __reader.Read<SuperMetroid.Core.World.XrayReveal>();
        }

        /// <summary>
        /// The interface member only forwards to the static registration, so describing through an
        /// instance and registering by type follow the same path.
        /// </summary>
        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            // When Begin returns false for this type, nothing more is registered. Node is only
            // reached when Begin returns true.
            if (!__registry.Begin(typeof(SuperMetroid.Core.World.AcceptedFrameBoundaryDependencies)))
            {
                return;
            }

            // Registers the node under its full type name with three lambdas: a writer, a factory
            // that rebuilds an instance from a reader, and a visitor. All three are static and
            // capture nothing, so they work only through the instance or reader passed in.
            __registry.Node<SuperMetroid.Core.World.AcceptedFrameBoundaryDependencies>(new StateGraphName("SuperMetroid.Core.World.AcceptedFrameBoundaryDependencies"), static (__writer, __value) =>
            {
                // The writer enters through the restore-order method rather than the own-fields
                // method, keeping the write path parallel to the read path in the constructor.
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies(__writer);
            }, static __reader =>
            {
                // default is passed for the restore argument, so the constructor gets only the
                // reader to rebuild all twelve properties.
                return new SuperMetroid.Core.World.AcceptedFrameBoundaryDependencies(__reader, default);
            }, static (__value, __visitor) =>
            {
                // Visiting goes through the same wrapper that any traversal of this node uses,
                // which in turn reports the twelve children.
                __value.__StateVisit_SuperMetroid_Core_World_AcceptedFrameBoundaryDependencies(__visitor);
            });
        }
    }
} // namespace SuperMetroid.Core.World
