/*
 * Registers the X-ray scope definitions and InstalledXrayOverlays with a state graph registry, and
 * lets an InstalledXrayOverlays instance be written, visited and rebuilt from a reader. Each
 * registration method calls Begin on the registry first and stops early when it returns false. The
 * XrayScopeDefinitions registration also registers its nested classes, the facing enum, the map
 * from facings to aim bands, and a catalog entry for AimBands. For InstalledXrayOverlays, the
 * writer, visitor and reading constructor all handle the same two fields, tankBlocks then rooms,
 * each named by a shared StateGraphField.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
#pragma warning disable IDE0060, IDE0270, IDE0290

namespace SuperMetroid.Core.Samus.Abilities
{
    public static partial class XrayScopeDefinitions
    {
        /// <summary>
        /// When Begin returns false, none of the naming or nested registration below runs for this
        /// call.
        /// </summary>
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(XrayScopeDefinitions)))
            {
                return;
            }
            __registry.Name(typeof(XrayScopeDefinitions),new StateGraphName("SuperMetroid.Core.Samus.Abilities.XrayScopeDefinitions", []));
            // Registers the key enum and the map shape that AimBands uses, so the registry knows
            // both before the catalog refers to AimBands.
            __registry.Enum<SamusFacingDirection>(new StateGraphName("SuperMetroid.Core.Samus.SamusFacingDirection", []),false);
            __registry.Map<SamusFacingDirection,XrayAimBands>();
            // Each nested class registers itself through its own method, which has the same Begin
            // guard and only records the class's name.
            XrayScopeDefinitions.AnimationAngles.__StateRegister(__registry);
            XrayScopeDefinitions.Holds.__StateRegister(__registry);
            XrayScopeDefinitions.Aims.__StateRegister(__registry);
            XrayScopeDefinitions.Cone.__StateRegister(__registry);
            __registry.Enum<SamusFacingDirection>(new StateGraphName("SuperMetroid.Core.Samus.SamusFacingDirection", []),false);
            __registry.Map<SamusFacingDirection,XrayAimBands>();
            // The catalog member reads AimBands through a lambda, so the value is fetched when the
            // member is invoked rather than at registration.
            __registry.Catalog(typeof(XrayScopeDefinitions),new StateGraphName("SuperMetroid.Core.Samus.Abilities.XrayScopeDefinitions", []),[new StateGraphCatalogMember("AimBands",()=>AimBands)]);
        }
        
        
    }
}

namespace SuperMetroid.Core.Samus.Abilities
{
    public static partial class XrayScopeDefinitions
    {
        public static partial class AnimationAngles
        {
            /// <summary>
            /// Only registers the class's nested name, written with a '+' between the outer and
            /// inner class names.
            /// </summary>
            internal static void __StateRegister(IStateGraphRegistry __registry)
            {
                if (!__registry.Begin(typeof(XrayScopeDefinitions.AnimationAngles)))
                {
                    return;
                }
                __registry.Name(typeof(XrayScopeDefinitions.AnimationAngles),new StateGraphName("SuperMetroid.Core.Samus.Abilities.XrayScopeDefinitions+AnimationAngles", []));
            }
            
            
        }
        public static partial class Holds
        {
            internal static void __StateRegister(IStateGraphRegistry __registry)
            {
                if (!__registry.Begin(typeof(XrayScopeDefinitions.Holds)))
                {
                    return;
                }
                __registry.Name(typeof(XrayScopeDefinitions.Holds),new StateGraphName("SuperMetroid.Core.Samus.Abilities.XrayScopeDefinitions+Holds", []));
            }
            
            
        }
        static partial class Aims
        {
            internal static void __StateRegister(IStateGraphRegistry __registry)
            {
                if (!__registry.Begin(typeof(XrayScopeDefinitions.Aims)))
                {
                    return;
                }
                __registry.Name(typeof(XrayScopeDefinitions.Aims),new StateGraphName("SuperMetroid.Core.Samus.Abilities.XrayScopeDefinitions+Aims", []));
            }
            
            
        }
        public static partial class Cone
        {
            internal static void __StateRegister(IStateGraphRegistry __registry)
            {
                if (!__registry.Begin(typeof(XrayScopeDefinitions.Cone)))
                {
                    return;
                }
                __registry.Name(typeof(XrayScopeDefinitions.Cone),new StateGraphName("SuperMetroid.Core.Samus.Abilities.XrayScopeDefinitions+Cone", []));
            }
            
            
        }
        /// <summary>
        /// Only Right and Left have entries. Each entry pairs a band's starting angle with an aim
        /// frame and passes one more aim as a separate last argument: Down for Right, Up for Left.
        /// Both angle lists rise by 25 steps (25, 50, 75, 100 and 153, 178, 203, 228), but they
        /// pair the aims in opposite order. For example, Right's 50-step band maps to Raised, while
        /// Left's 178-step band maps to Lowered.
        /// </summary>
        internal static IReadOnlyDictionary<SamusFacingDirection,XrayAimBands> AimBands{get;} = new Dictionary<SamusFacingDirection,XrayAimBands> {[SamusFacingDirection.Right]=new XrayAimBands([new XrayAimBand(AnimationAngles.RightRaisedFrom,Aims.Up),new XrayAimBand(AnimationAngles.RightLevelFrom,Aims.Raised),new XrayAimBand(AnimationAngles.RightLoweredFrom,Aims.Level),new XrayAimBand(AnimationAngles.RightDownFrom,Aims.Lowered)],Aims.Down),[SamusFacingDirection.Left]=new XrayAimBands([new XrayAimBand(AnimationAngles.LeftDownBelow,Aims.Down),new XrayAimBand(AnimationAngles.LeftLoweredBelow,Aims.Lowered),new XrayAimBand(AnimationAngles.LeftLevelBelow,Aims.Level),new XrayAimBand(AnimationAngles.LeftRaisedBelow,Aims.Raised)],Aims.Up)};
        /// <summary>
        /// Calls Mark with this type while the class's static fields are initialized; the stored
        /// result is not read anywhere in the shown code.
        /// </summary>
        private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(XrayScopeDefinitions));
    }
}

namespace SuperMetroid.Core.Samus.Abilities.Artwork
{
    public sealed partial class InstalledXrayOverlays:IStateGraphNode
    {
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(InstalledXrayOverlays)))
            {
                return;
            }
            // Registers the node with four pieces: a writer, a reader that builds the instance
            // through the private reading constructor with a default StateGraphRestore, a visitor,
            // and null for the last argument.
            __registry.Node<InstalledXrayOverlays>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.Artwork.InstalledXrayOverlays", []),(__writer,__value)=>__value.__StateWriteRestoreOrder__SuperMetroid_Core_Samus_Abilities_Artwork_InstalledXrayOverlays(__writer),__reader=>new InstalledXrayOverlays(__reader,default(StateGraphRestore)),(__value,__visitor)=>__value.__StateVisit__SuperMetroid_Core_Samus_Abilities_Artwork_InstalledXrayOverlays(__visitor),null);
            // Registers the collection shapes used by both fields, then the sequence shape of the
            // cataloged TankKinds.
            __registry.Enum<SuperMetroid.Core.Rooms.RoomObjects.InWorldCollectibleKind>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.InWorldCollectibleKind", []),false);
            __registry.Dictionary<SuperMetroid.Core.Rooms.RoomObjects.InWorldCollectibleKind,SuperMetroid.Core.Rooms.LevelData.RoomBlockAppearance>();
            __registry.Array<XrayRoomOverlayVisual>();
            __registry.Dictionary<SuperMetroid.Core.Rooms.Xray.XrayRoomOverlayDefinition,XrayRoomOverlayVisual[]>();
            __registry.Enum<SuperMetroid.Core.Rooms.RoomObjects.InWorldCollectibleKind>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.InWorldCollectibleKind", []),false);
            __registry.Sequence<SuperMetroid.Core.Rooms.RoomObjects.InWorldCollectibleKind>();
            __registry.Enum<SuperMetroid.Core.Rooms.RoomObjects.InWorldCollectibleKind>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.InWorldCollectibleKind", []),false);
            __registry.Sequence<SuperMetroid.Core.Rooms.RoomObjects.InWorldCollectibleKind>();
            // Exposes TankKinds through the catalog so it is read lazily, as AimBands is above.
            __registry.Catalog(typeof(InstalledXrayOverlays),new StateGraphName("SuperMetroid.Core.Samus.Abilities.Artwork.InstalledXrayOverlays", []),[new StateGraphCatalogMember("TankKinds",()=>TankKinds)]);
        }
        
        
        /// <summary>
        /// Writes only this class's own fields, so the restore order is just tankBlocks followed by
        /// rooms.
        /// </summary>
        private void __StateWriteRestoreOrder__SuperMetroid_Core_Samus_Abilities_Artwork_InstalledXrayOverlays(IStateGraphWriter __writer)
        {
            __StateWriteOwn__SuperMetroid_Core_Samus_Abilities_Artwork_InstalledXrayOverlays(__writer);
        }
        
        private void __StateWriteOwn__SuperMetroid_Core_Samus_Abilities_Artwork_InstalledXrayOverlays(IStateGraphWriter __writer)
        {
            // Announces two fields, then writes each field after its name. The reading constructor
            // expects exactly this count and order, so adding, removing or reordering a field
            // requires the same change there.
            __writer.Fields(2);
            __writer.Field(__StateField__SuperMetroid_Core_Samus_Abilities_Artwork_InstalledXrayOverlays_0);
            __writer.Write(tankBlocks);
            __writer.Field(__StateField__SuperMetroid_Core_Samus_Abilities_Artwork_InstalledXrayOverlays_1);
            __writer.Write(rooms);
        }
        
        /// <summary>
        /// Hands both dictionaries to the visitor as children under the same field names the writer
        /// uses.
        /// </summary>
        private void __StateVisitOwn__SuperMetroid_Core_Samus_Abilities_Artwork_InstalledXrayOverlays(IStateGraphVisitor __visitor)
        {
            __visitor.Child(__StateField__SuperMetroid_Core_Samus_Abilities_Artwork_InstalledXrayOverlays_0,tankBlocks);
            __visitor.Child(__StateField__SuperMetroid_Core_Samus_Abilities_Artwork_InstalledXrayOverlays_1,rooms);
        }
        
        private void __StateVisit__SuperMetroid_Core_Samus_Abilities_Artwork_InstalledXrayOverlays(IStateGraphVisitor __visitor)
        {
            __StateVisitOwn__SuperMetroid_Core_Samus_Abilities_Artwork_InstalledXrayOverlays(__visitor);
        }
        
        /// <summary>
        /// Rebuilds the instance from a reader. Unlike the public constructors, it runs none of the
        /// tank-kind, empty-overlay, duplicate or required-overlay checks, and keeps the
        /// dictionaries exactly as read.
        /// </summary>
        [SetsRequiredMembers]
        private InstalledXrayOverlays(IStateGraphReader __reader,StateGraphRestore __restore)
        {
            // Tells the reader about the new instance before any of its fields are read.
            __reader.Created(this);
            __reader.Fields(2);
            __reader.Field(__StateField__SuperMetroid_Core_Samus_Abilities_Artwork_InstalledXrayOverlays_0);
            this.tankBlocks=__reader.Read<Dictionary<SuperMetroid.Core.Rooms.RoomObjects.InWorldCollectibleKind,SuperMetroid.Core.Rooms.LevelData.RoomBlockAppearance>>();
            __reader.Field(__StateField__SuperMetroid_Core_Samus_Abilities_Artwork_InstalledXrayOverlays_1);
            this.rooms=__reader.Read<Dictionary<SuperMetroid.Core.Rooms.Xray.XrayRoomOverlayDefinition,XrayRoomOverlayVisual[]>>();
        }
        
        /// <summary>
        /// Lets a node describe itself by running the same static registration as the rest of the
        /// registry path.
        /// </summary>
        void IStateGraphNode.Describe(IStateGraphRegistry __registry)=>__StateRegister(__registry);
        
        /// <summary>
        /// Each field identity pairs the declaring type's full name with the field's name, and the
        /// writer, the visitor and the reader all share it.
        /// </summary>
        private static readonly StateGraphField __StateField__SuperMetroid_Core_Samus_Abilities_Artwork_InstalledXrayOverlays_0 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.Artwork.InstalledXrayOverlays","tankBlocks");
        private static readonly StateGraphField __StateField__SuperMetroid_Core_Samus_Abilities_Artwork_InstalledXrayOverlays_1 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.Artwork.InstalledXrayOverlays","rooms");
        /// <summary>
        /// Marks this type during static initialization in the same way as XrayScopeDefinitions
        /// does.
        /// </summary>
        private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(InstalledXrayOverlays));
    }
}
