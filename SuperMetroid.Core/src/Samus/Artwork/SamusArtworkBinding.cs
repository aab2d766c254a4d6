/*
 * Groups Samus's installed artwork pieces into one object: body artwork, shown frames, sprite
 * sheets, grapple flare placements, grapple swing frames, projectile frame bindings and power-bomb
 * glow colors, plus arm-cannon artwork taken from the body when the object is built. Each piece
 * has a public setter that passes the new value through Ensure.NotNull, so pieces can be swapped
 * after construction. The state-graph members write all eight properties in a fixed order, read
 * them back in that same order through a private constructor that assigns through the same
 * setters, and visit each property as a child.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Samus.Drawing;

namespace SuperMetroid.Core.Samus.Artwork;

/// <summary>
/// Binds Samus's installed artwork sets together.
/// </summary>
public sealed partial class SamusArtworkBinding : IStateGraphNode
{
    /// <summary>
    /// Assigns through the property setters, so each argument passes the same Ensure.NotNull call
    /// as a later assignment.
    /// </summary>
    public SamusArtworkBinding(
        InstalledSamusBodyArtwork body,
        SamusShownFrames shownFrames,
        InstalledSpriteSheets sheets,
        ChargeFlarePlacements grappleFlarePlacement,
        InstalledGrappleSwingFrames grappleSwingFrames,
        InstalledProjectileFrameBindings projectileFrames,
        InstalledPowerBombGlowColors powerBombGlowColors)
    {
        PowerBombGlowColors = powerBombGlowColors;
        // Body is assigned before body.ArmCannon is read on the next line.
        Body = body;
        // ArmCannon is copied from the body only here; setting Body later does not update
        // ArmCannon, and ArmCannon has its own setter, so the two can differ.
        ArmCannon = body.ArmCannon;
        ShownFrames = shownFrames;
        Sheets = sheets;
        GrappleFlarePlacement = grappleFlarePlacement;
        GrappleSwingFrames = grappleSwingFrames;
        ProjectileFrames = projectileFrames;
    }

    /// <summary>
    /// Uses the `field` keyword: the getter returns the compiler-provided backing field, and the
    /// setter stores into it only after the Ensure.NotNull call returns.
    /// </summary>
    public InstalledSamusBodyArtwork Body
    {
        get;
        set => field = Ensure.NotNull(value, nameof(value));
    }

    public SamusShownFrames ShownFrames
    {
        get;
        set => field = Ensure.NotNull(value, nameof(value));
    }

    /// <summary>
    /// Set independently of Body after construction; see the constructor.
    /// </summary>
    public InstalledSamusArmCannonArtwork ArmCannon
    {
        get;
        set => field = Ensure.NotNull(value, nameof(value));
    }

    public InstalledSpriteSheets Sheets
    {
        get;
        set => field = Ensure.NotNull(value, nameof(value));
    }

    /// <summary>
    /// Typed as ChargeFlarePlacements although it holds the grapple flare placement.
    /// </summary>
    public ChargeFlarePlacements GrappleFlarePlacement
    {
        get;
        set => field = Ensure.NotNull(value, nameof(value));
    }

    public InstalledGrappleSwingFrames GrappleSwingFrames
    {
        get;
        set => field = Ensure.NotNull(value, nameof(value));
    }

    public InstalledProjectileFrameBindings ProjectileFrames
    {
        get;
        set => field = Ensure.NotNull(value, nameof(value));
    }

    /// <summary>
    /// Assigned first in the public constructor; the order of the assignments there matters only
    /// for Body and ArmCannon.
    /// </summary>
    public InstalledPowerBombGlowColors PowerBombGlowColors
    {
        get;
        set => field = Ensure.NotNull(value, nameof(value));
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Artwork_SamusArtworkBinding(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Samus_Artwork_SamusArtworkBinding(__writer);
    }


    private void __StateWriteOwn_SuperMetroid_Core_Samus_Artwork_SamusArtworkBinding(IStateGraphWriter __writer)
    {
        // The count must match the eight Field/Write pairs below and the reading constructor's
        // Fields(count: 8).
        __writer.Fields(count: 8);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Artwork_SamusArtworkBinding_0);
        __writer.Write(Body);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Artwork_SamusArtworkBinding_1);
        __writer.Write(ShownFrames);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Artwork_SamusArtworkBinding_2);
        // ArmCannon is written as its own field, not derived from Body, so a restored binding
        // keeps the value it had even when that differs from Body.ArmCannon.
        __writer.Write(ArmCannon);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Artwork_SamusArtworkBinding_3);
        __writer.Write(Sheets);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Artwork_SamusArtworkBinding_4);
        __writer.Write(GrappleFlarePlacement);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Artwork_SamusArtworkBinding_5);
        __writer.Write(GrappleSwingFrames);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Artwork_SamusArtworkBinding_6);
        __writer.Write(ProjectileFrames);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Artwork_SamusArtworkBinding_7);
        __writer.Write(PowerBombGlowColors);
    }


    private void __StateVisitOwn_SuperMetroid_Core_Samus_Artwork_SamusArtworkBinding(IStateGraphVisitor __visitor)
    {
        // Every property is visited as a child, in the same order as it is written.
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Artwork_SamusArtworkBinding_0, Body);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Artwork_SamusArtworkBinding_1, ShownFrames);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Artwork_SamusArtworkBinding_2, ArmCannon);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Artwork_SamusArtworkBinding_3, Sheets);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Artwork_SamusArtworkBinding_4, GrappleFlarePlacement);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Artwork_SamusArtworkBinding_5, GrappleSwingFrames);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Artwork_SamusArtworkBinding_6, ProjectileFrames);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Artwork_SamusArtworkBinding_7, PowerBombGlowColors);
    }


    private void __StateVisit_SuperMetroid_Core_Samus_Artwork_SamusArtworkBinding(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Samus_Artwork_SamusArtworkBinding(__visitor);
    }


    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private SamusArtworkBinding(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // Registers this instance with the reader before any of its properties is read.
        __reader.Created(this);
        __reader.Fields(count: 8);
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Artwork_SamusArtworkBinding_0);
        // Restoring assigns through the public setters, so each value read also passes
        // Ensure.NotNull.
        this.Body = __reader.Read<global::SuperMetroid.Core.Samus.Artwork.InstalledSamusBodyArtwork>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Artwork_SamusArtworkBinding_1);
        this.ShownFrames = __reader.Read<global::SuperMetroid.Core.Samus.Drawing.SamusShownFrames>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Artwork_SamusArtworkBinding_2);
        // Read from its own field, unlike the public constructor, which takes it from the body.
        this.ArmCannon = __reader.Read<global::SuperMetroid.Core.Samus.Artwork.InstalledSamusArmCannonArtwork>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Artwork_SamusArtworkBinding_3);
        this.Sheets = __reader.Read<global::SuperMetroid.Core.Assets.InstalledSpriteSheets>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Artwork_SamusArtworkBinding_4);
        this.GrappleFlarePlacement = __reader.Read<global::SuperMetroid.Core.Samus.Artwork.ChargeFlarePlacements>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Artwork_SamusArtworkBinding_5);
        this.GrappleSwingFrames = __reader.Read<global::SuperMetroid.Core.Samus.Artwork.InstalledGrappleSwingFrames>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Artwork_SamusArtworkBinding_6);
        this.ProjectileFrames = __reader.Read<global::SuperMetroid.Core.Samus.Artwork.InstalledProjectileFrameBindings>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Artwork_SamusArtworkBinding_7);
        this.PowerBombGlowColors = __reader.Read<global::SuperMetroid.Core.Samus.Artwork.InstalledPowerBombGlowColors>();
    }


    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }


    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin reports false, nothing further is registered.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Samus.Artwork.SamusArtworkBinding)))
        {
            return;
        }

        // Binds the type name to the write routine, a factory over the private reading constructor
        // with a default restore value, and the visit routine; no property types are registered
        // from here.
        __registry.Node(
            new StateGraphName("SuperMetroid.Core.Samus.Artwork.SamusArtworkBinding"),
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Artwork_SamusArtworkBinding(__writer),
            static __reader => new global::SuperMetroid.Core.Samus.Artwork.SamusArtworkBinding(__reader, default),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Samus_Artwork_SamusArtworkBinding(__visitor));
    }

    /// <summary>
    /// Descriptor names match the property names and are shared by writing, reading and visiting.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Artwork_SamusArtworkBinding_0 =
        new StateGraphField("SuperMetroid.Core.Samus.Artwork.SamusArtworkBinding", "Body");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Artwork_SamusArtworkBinding_1 =
        new StateGraphField("SuperMetroid.Core.Samus.Artwork.SamusArtworkBinding", "ShownFrames");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Artwork_SamusArtworkBinding_2 =
        new StateGraphField("SuperMetroid.Core.Samus.Artwork.SamusArtworkBinding", "ArmCannon");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Artwork_SamusArtworkBinding_3 =
        new StateGraphField("SuperMetroid.Core.Samus.Artwork.SamusArtworkBinding", "Sheets");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Artwork_SamusArtworkBinding_4 =
        new StateGraphField("SuperMetroid.Core.Samus.Artwork.SamusArtworkBinding", "GrappleFlarePlacement");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Artwork_SamusArtworkBinding_5 =
        new StateGraphField("SuperMetroid.Core.Samus.Artwork.SamusArtworkBinding", "GrappleSwingFrames");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Artwork_SamusArtworkBinding_6 =
        new StateGraphField("SuperMetroid.Core.Samus.Artwork.SamusArtworkBinding", "ProjectileFrames");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Artwork_SamusArtworkBinding_7 =
        new StateGraphField("SuperMetroid.Core.Samus.Artwork.SamusArtworkBinding", "PowerBombGlowColors");
}
