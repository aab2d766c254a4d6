/*
 * Holds one arm-cannon placement: a draw order, a projectile direction for the first animation
 * frame, an optional direction for later frames, and a table of pixel offsets keyed by animation
 * frame. Direction chooses between the two directions by comparing the frame with the start frame
 * of the pose's animation. Offset looks the frame up in the table and throws when it is absent.
 * The remaining members write, read, visit and register the four stored values for the state
 * graph, and the writer and the reading constructor must walk offsets, DrawOrder, FirstDirection
 * and LaterDirection in the same order.
 */
using System.Collections.Immutable;
using SuperMetroid.Core.Samus.Drawing;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Artwork;

/// <summary>
/// A normalized arm-cannon placement.
/// </summary>
public sealed partial class SamusArmCannonPlacement : IStateGraphNode
{
    /// <summary>
    /// Immutable copy of the caller's table, so later edits to the dictionary passed in do not
    /// reach this placement.
    /// </summary>
    private readonly ImmutableDictionary<SamusAnimationFrame, Offset16<RoomPixels>> offsets;

    public SamusArmCannonPlacement(
        SamusArmCannonDrawOrder drawOrder,
        SamusProjectileDirection firstDirection,
        SamusProjectileDirection? laterDirection,
        IReadOnlyDictionary<SamusAnimationFrame, Offset16<RoomPixels>> offsets)
    {
        DrawOrder = drawOrder;
        FirstDirection = firstDirection;
        LaterDirection = laterDirection;
        // Copied into an immutable dictionary; nothing here rejects an empty table, but with an
        // empty table every Offset call throws.
        this.offsets = Ensure.NotNull(offsets, nameof(offsets)).ToImmutableDictionary();
    }

    public SamusArmCannonDrawOrder DrawOrder { get; }

    public SamusProjectileDirection FirstDirection { get; }

    /// <summary>
    /// When null, every frame, the animation's start frame included, gets FirstDirection.
    /// </summary>
    public SamusProjectileDirection? LaterDirection { get; }

    public IReadOnlyDictionary<SamusAnimationFrame, Offset16<RoomPixels>> Offsets => offsets;

    /// <summary>
    /// Returns LaterDirection only when it is set and the frame is not the Start of the animation
    /// for the given pose; otherwise returns FirstDirection. For example, with both directions set,
    /// the Start frame yields FirstDirection and any other frame yields LaterDirection.
    /// </summary>
    internal SamusProjectileDirection Direction(SamusPoseId pose, SamusAnimationFrame animationFrame)
    {
        // The pattern `is { } later` unwraps the nullable and fails on null; because &&
        // short-circuits, AnimationForPose is only looked up when a later direction exists.
        return LaterDirection is { } later && animationFrame != SamusAnimationDelays.AnimationForPose(pose).Start
            ? later
            : FirstDirection;
    }

    /// <summary>
    /// Exact-key lookup with no fallback to a neighbouring frame.
    /// </summary>
    internal Offset16<RoomPixels> Offset(SamusAnimationFrame animationFrame)
    {
        if (!offsets.TryGetValue(animationFrame, out var offset))
        {
            // A frame missing from the table is treated as bad installed data rather than
            // defaulting to a zero offset.
            throw new InvalidDataException(
                $"Arm-cannon animation frame {animationFrame} has no installed placement.");
        }

        return offset;
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Artwork_SamusArmCannonPlacement(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Samus_Artwork_SamusArmCannonPlacement(__writer);
    }


    private void __StateWriteOwn_SuperMetroid_Core_Samus_Artwork_SamusArmCannonPlacement(IStateGraphWriter __writer)
    {
        // The count must equal the number of Field/Write pairs below and the count the reading
        // constructor expects.
        __writer.Fields(count: 4);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Artwork_SamusArmCannonPlacement_0);
        __writer.Write(offsets);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Artwork_SamusArmCannonPlacement_1);
        __writer.WriteEnum(DrawOrder);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Artwork_SamusArmCannonPlacement_2);
        __writer.WriteEnum(FirstDirection);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Artwork_SamusArmCannonPlacement_3);
        __writer.Write(LaterDirection);
    }


    private void __StateVisitOwn_SuperMetroid_Core_Samus_Artwork_SamusArmCannonPlacement(IStateGraphVisitor __visitor)
    {
        // Only the offsets table is visited as a child; the two enums and the nullable direction
        // are passed as plain values.
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Artwork_SamusArmCannonPlacement_0, offsets);
    }


    private void __StateVisit_SuperMetroid_Core_Samus_Artwork_SamusArmCannonPlacement(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Samus_Artwork_SamusArmCannonPlacement(__visitor);
    }


    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private SamusArmCannonPlacement(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // Registers this instance with the reader before any field is read.
        __reader.Created(this);
        __reader.Fields(count: 4);
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Artwork_SamusArmCannonPlacement_0);
        // Each read must follow the writer's field order exactly: offsets, DrawOrder,
        // FirstDirection, LaterDirection.
        this.offsets = __reader.Read<ImmutableDictionary<SamusAnimationFrame, Offset16<RoomPixels>>>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Artwork_SamusArmCannonPlacement_1);
        this.DrawOrder = __reader.ReadEnum<SamusArmCannonDrawOrder>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Artwork_SamusArmCannonPlacement_2);
        this.FirstDirection = __reader.ReadEnum<SamusProjectileDirection>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Artwork_SamusArmCannonPlacement_3);
        this.LaterDirection = __reader.Read<SamusProjectileDirection?>();
    }


    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }


    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin reports false, registration stops here and nothing below runs.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Samus.Artwork.SamusArmCannonPlacement)))
        {
            return;
        }

        // Binds the type name to the write routine, a factory that calls the private reading
        // constructor with a default restore value, and the visit routine.
        __registry.Node(
            new StateGraphName("SuperMetroid.Core.Samus.Artwork.SamusArmCannonPlacement"),
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Artwork_SamusArmCannonPlacement(__writer),
            static __reader => new global::SuperMetroid.Core.Samus.Artwork.SamusArmCannonPlacement(__reader, default),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Samus_Artwork_SamusArmCannonPlacement(__visitor));

        // Registers the types held in the fields: the offset value, the dictionary shape, and both
        // enums.
        global::SuperMetroid.Core.Spatial.Offset16<global::SuperMetroid.Core.Spatial.RoomPixels>.__StateRegister(__registry);
        __registry.ImmutableDictionary<global::SuperMetroid.Core.Samus.Poses.SamusAnimationFrame, global::SuperMetroid.Core.Spatial.Offset16<global::SuperMetroid.Core.Spatial.RoomPixels>>();
        __registry.Enum<global::SuperMetroid.Core.Samus.Drawing.SamusArmCannonDrawOrder>(new StateGraphName("SuperMetroid.Core.Samus.Drawing.SamusArmCannonDrawOrder"), false);
        __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileDirection>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusProjectileDirection"), false);
    }

    /// <summary>
    /// Field descriptors pair the owning type name with a member name; the same descriptor is used
    /// when writing, reading and visiting.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Artwork_SamusArmCannonPlacement_0 =
        new StateGraphField("SuperMetroid.Core.Samus.Artwork.SamusArmCannonPlacement", "offsets");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Artwork_SamusArmCannonPlacement_1 =
        new StateGraphField("SuperMetroid.Core.Samus.Artwork.SamusArmCannonPlacement", "DrawOrder");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Artwork_SamusArmCannonPlacement_2 =
        new StateGraphField("SuperMetroid.Core.Samus.Artwork.SamusArmCannonPlacement", "FirstDirection");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Artwork_SamusArmCannonPlacement_3 =
        new StateGraphField("SuperMetroid.Core.Samus.Artwork.SamusArmCannonPlacement", "LaterDirection");
}
