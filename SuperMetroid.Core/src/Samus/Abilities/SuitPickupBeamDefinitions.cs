/*
 * Holds the constants that drive the suit pickup light beam: the fixed order of its stages, beam
 * edges as left and right column pairs, widening and shrinking speeds in signed 8.8 fixed point,
 * and line and column limits. SuitPickupBeamEdges is a small value type with value equality and
 * record-style text. The static class registers its stage enum and catalogs StageOrder. The struct
 * registers itself as a node whose writer emits both columns twice, first as constructor arguments
 * and then as its own fields, and whose reader rebuilds the value through a constructor that takes
 * the reader.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.Numerics;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Linq;
namespace SuperMetroid.Core.Samus.Abilities
{
#nullable enable
public static partial class SuitPickupBeamDefinitions
{
    /// <summary>
    /// Seven stages, from LightBeamAppears through Finish. The getter-only property returns the
    /// same list instance every time, and it is what the registration below catalogs.
    /// </summary>
    public static IReadOnlyList<SamusSuitPickupStage> StageOrder { get; } =
    [
        SamusSuitPickupStage.LightBeamAppears,
        SamusSuitPickupStage.UniformWidening,
        SamusSuitPickupStage.CurvedWidening,
        SamusSuitPickupStage.RevealSuit,
        SamusSuitPickupStage.LightBeamShrinks,
        SamusSuitPickupStage.LightBeamDissipates,
        SamusSuitPickupStage.Finish,
    ];

    /// <summary>
    /// Left and Right are both 120, so the two edges coincide.
    /// </summary>
    public static readonly SuitPickupBeamEdges NarrowBeamEdges = new(120, 120);

    /// <summary>
    /// Spans columns 0 through 255, so Right matches RightmostColumn.
    /// </summary>
    public static readonly SuitPickupBeamEdges FullScreenEdges = new(0, 255);

    public static readonly Spatial.SignedEightEight InitialWideningSpeed = Spatial.SignedEightEight.FromPixels(1);

    /// <summary>
    /// Eight steps of 3/8 of a pixel add up to 3 whole pixels.
    /// </summary>
    public static readonly Spatial.SignedEightEight WideningAcceleration =
        Spatial.SignedEightEight.FromPixelFraction(numerator: 3, denominator: 8);

    /// <summary>
    /// One eighth of a pixel, a third of WideningAcceleration's 3/8.
    /// </summary>
    public static readonly Spatial.SignedEightEight ShrinkingDeceleration =
        Spatial.SignedEightEight.FromPixelFraction(numerator: 1, denominator: 8);

    /// <summary>
    /// One whole pixel, the same value as InitialWideningSpeed.
    /// </summary>
    public static readonly Spatial.SignedEightEight MinimumShrinkingSpeed = Spatial.SignedEightEight.FromPixels(1);

    /// <summary>
    /// 12 columns out from the narrow beam's 120 on each side: 120 − 12 = 108 and 120 + 12 = 132.
    /// That gives a span of 24, equal to CurveWidth.
    /// </summary>
    public static readonly SuitPickupBeamEdges CurvedWideningStart = new(108, 132);

    /// <summary>
    /// Left 255 is greater than Right 248, unlike every other edge pair in this file.
    /// </summary>
    public static readonly SuitPickupBeamEdges DissipationStart = new(255, 248);

    public const int UpdatesBeforeLightBeam = 2;

    /// <summary>
    /// Columns 0 to 255 make 256 columns.
    /// </summary>
    public const int RightmostColumn = 255;

    public const int BeamLines = 256;

    public const int CoveredLines = 128;

    /// <summary>
    /// 128 CoveredLines / 8 = 16 updates, and all 256 BeamLines / 8 = 32 updates.
    /// </summary>
    public const int AppearingLinesPerUpdate = 8;

    /// <summary>
    /// 23 columns left of the narrow beam's 120, and 11 left of CurvedWideningStart's 108.
    /// </summary>
    public const int UniformWideningEndColumn = 97;

    /// <summary>
    /// 8 columns left of the narrow beam's 120.
    /// </summary>
    public const int DissipatedColumn = 112;

    public const int CurveWidth = 24;

    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(global::SuperMetroid.Core.Samus.Abilities.SuitPickupBeamDefinitions));
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // A false result returns at once, leaving the enum, the sequence and the catalog
        // unregistered.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Samus.Abilities.SuitPickupBeamDefinitions))) return;
        __registry.Name(typeof(global::SuperMetroid.Core.Samus.Abilities.SuitPickupBeamDefinitions), new StateGraphName("SuperMetroid.Core.Samus.Abilities.SuitPickupBeamDefinitions"));
        __registry.Enum<global::SuperMetroid.Core.Samus.Abilities.SamusSuitPickupStage>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.SamusSuitPickupStage"), false);
        __registry.Sequence<global::SuperMetroid.Core.Samus.Abilities.SamusSuitPickupStage>();

        __registry.Enum<global::SuperMetroid.Core.Samus.Abilities.SamusSuitPickupStage>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.SamusSuitPickupStage"), false);
        __registry.Sequence<global::SuperMetroid.Core.Samus.Abilities.SamusSuitPickupStage>();


        // StageOrder is read through the lambda only when the registry invokes it.
        __registry.Catalog(typeof(global::SuperMetroid.Core.Samus.Abilities.SuitPickupBeamDefinitions), new StateGraphName("SuperMetroid.Core.Samus.Abilities.SuitPickupBeamDefinitions"), [
            new StateGraphCatalogMember("StageOrder", () => StageOrder)
        ]);
    }
}
#nullable restore
public readonly partial struct SuitPickupBeamEdges
    : global::SuperMetroid.Core.IStateGraphNode, global::System.IEquatable<global::SuperMetroid.Core.Samus.Abilities.SuitPickupBeamEdges>
{
    /// <summary>
    /// Descriptors for Left and Right. The two parenthesised names below label the same values when
    /// they are written as constructor arguments.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Abilities_SuitPickupBeamEdges_0 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.SuitPickupBeamEdges", "Left");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Abilities_SuitPickupBeamEdges_1 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.SuitPickupBeamEdges", "Right");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Abilities_SuitPickupBeamEdges_0 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.SuitPickupBeamEdges", "(Left)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Abilities_SuitPickupBeamEdges_1 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.SuitPickupBeamEdges", "(Right)");

    /// <summary>
    /// Forwards to the static registration, so describing an instance registers the type itself.
    /// </summary>
    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    /// <summary>
    /// Writes Left and Right as the two constructor arguments, then writes them again under their
    /// field names. The schema string in the Node call lists the four entries in that same order.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Abilities_SuitPickupBeamEdges(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Abilities_SuitPickupBeamEdges_0);
        __writer.WriteScalar<int>(this.Left);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Abilities_SuitPickupBeamEdges_1);
        __writer.WriteScalar<int>(this.Right);
        __StateWriteOwn_SuperMetroid_Core_Samus_Abilities_SuitPickupBeamEdges(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Samus_Abilities_SuitPickupBeamEdges(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Abilities_SuitPickupBeamEdges_0);
        __writer.WriteScalar<int>(this.Left);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Abilities_SuitPickupBeamEdges_1);
        __writer.WriteScalar<int>(this.Right);
    }

    /// <summary>
    /// The struct holds only ints, so there is nothing further to visit.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Samus_Abilities_SuitPickupBeamEdges(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_Samus_Abilities_SuitPickupBeamEdges(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Samus_Abilities_SuitPickupBeamEdges(__visitor);
    }
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Samus.Abilities.SuitPickupBeamEdges))) return;
        // The writer lambda uses the restore-order writer, the reader lambda builds a value
        // through a constructor taking the reader and a default StateGraphRestore, and the visitor
        // lambda runs the empty visit.
        __registry.Node<global::SuperMetroid.Core.Samus.Abilities.SuitPickupBeamEdges>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.SuitPickupBeamEdges"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Abilities_SuitPickupBeamEdges(__writer), __reader => new global::SuperMetroid.Core.Samus.Abilities.SuitPickupBeamEdges(__reader, default(StateGraphRestore)), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Samus_Abilities_SuitPickupBeamEdges(__visitor), "SuperMetroid.Core.Samus.Abilities.SuitPickupBeamEdges{(Left):int;(Right):int;Left:int;Right:int;}");
    }

    /// <summary>
    /// The parameters share the property names, so "this." is what separates each property from its
    /// argument.
    /// </summary>
    public SuitPickupBeamEdges(int Left, int Right)
    {
       this.Left = Left;
       this.Right = Right;
    }

    public int Left { get; init; }
    public int Right { get; init; }

    /// <summary>
    /// For Left 108 and Right 132, this gives "SuitPickupBeamEdges { Left = 108, Right = 132 }".
    /// </summary>
    public override string ToString()
    {
         var builder = new System.Text.StringBuilder();
        builder.Append("SuitPickupBeamEdges");
        builder.Append(" { ");
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }
    /// <summary>
    /// Always returns true, so ToString always adds the space before the closing brace.
    /// </summary>
    private bool PrintMembers(System.Text.StringBuilder builder)
    {
        builder.Append("Left = ");
        builder.Append(this.Left.ToString());
        builder.Append(", Right = ");
        builder.Append(this.Right.ToString());
        return true;
    }

    /// <summary>
    /// Both operators defer to Equals, which compares Left and Right by value.
    /// </summary>
    public static bool operator !=(
        global::SuperMetroid.Core.Samus.Abilities.SuitPickupBeamEdges left,
        global::SuperMetroid.Core.Samus.Abilities.SuitPickupBeamEdges right)
        => !(left == right);

    public static bool operator ==(
        global::SuperMetroid.Core.Samus.Abilities.SuitPickupBeamEdges left,
        global::SuperMetroid.Core.Samus.Abilities.SuitPickupBeamEdges right)
        => left.Equals(right);

    /// <summary>
    /// Swapped values give different hashes, because Left's hash is multiplied before Right's is
    /// added. For example, (1, 2) and (2, 1) hash differently.
    /// </summary>
    public override int GetHashCode()
        => global::System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(this.Left) * -1521134295 + global::System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(this.Right);

    public override bool Equals(object? obj)
        => obj is global::SuperMetroid.Core.Samus.Abilities.SuitPickupBeamEdges other && Equals(other);

    public bool Equals(global::SuperMetroid.Core.Samus.Abilities.SuitPickupBeamEdges other)
        => global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(this.Left, other.Left)
        && global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(this.Right, other.Right);

    /// <summary>
    /// Lets a value be split with var (left, right) = edges.
    /// </summary>
    public void Deconstruct(out int Left, out int Right)
    {
        Left = this.Left;
        Right = this.Right;
    }
}
}
