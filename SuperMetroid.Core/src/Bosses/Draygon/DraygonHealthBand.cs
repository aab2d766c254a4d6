/*
 * Pairs a Draygon health lower bound with a stable key. Of scans
 * DraygonHealthBandDefinitions.HighestFirst from the top and returns the first band whose bound
 * the health meets: 0x1200 (4608) misses Unhurt at 0x1482 (5250) and lands in BelowSevenEighths at
 * 0x1194 (4500), while health below zero matches no band and First throws
 * InvalidOperationException. The other members carry the two fields through the state graph,
 * writing and reading MinimumHealth then Key in one fixed order under a single registered node
 * name.
 */
#nullable enable

namespace SuperMetroid.Core.Bosses.Draygon;

using global::System;
using global::System.Collections.Generic;
using global::System.Diagnostics.CodeAnalysis;
using global::System.Linq;

/// <summary>One public Draygon health upper bound and motion phase.</summary>
public sealed partial class DraygonHealthBand : IStateGraphNode
{
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Draygon_DraygonHealthBand_0 = new StateGraphField("SuperMetroid.Core.Bosses.Draygon.DraygonHealthBand", "MinimumHealth");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Draygon_DraygonHealthBand_1 = new StateGraphField("SuperMetroid.Core.Bosses.Draygon.DraygonHealthBand", "Key");

    /// <summary>Creates one health band from the public Draygon bound code.</summary>
    internal DraygonHealthBand(int minimumHealth, string key)
    {
        MinimumHealth = minimumHealth;
        Key = key;
    }

    /// <summary>The lowest health that still belongs to this band.</summary>
    internal int MinimumHealth { get; }

    /// <summary>Stable state-transition name.</summary>
    public string Key { get; }

    /// <summary>Finds the highest band whose public original code has been reached or passed.</summary>
    internal static DraygonHealthBand Of(int health) => DraygonHealthBandDefinitions.HighestFirst.First(band => health >= band.MinimumHealth);

    /// <inheritdoc />
    public override string ToString() => Key;

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Draygon_DraygonHealthBand(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Bosses_Draygon_DraygonHealthBand(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Bosses_Draygon_DraygonHealthBand(IStateGraphWriter __writer)
    {
        // Fields(2) announces the count before the tagged pairs, and the reading constructor
        // expects the same count, tags and order, so a new field must be added to both.
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Draygon_DraygonHealthBand_0);
        __writer.WriteScalar<int>(MinimumHealth);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Draygon_DraygonHealthBand_1);
        __writer.Write(Key);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Bosses_Draygon_DraygonHealthBand(IStateGraphVisitor __visitor)
    {
        // Only Key is visited as a child; MinimumHealth is a plain int written as a scalar.
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Draygon_DraygonHealthBand_1, Key);
    }

    private void __StateVisit_SuperMetroid_Core_Bosses_Draygon_DraygonHealthBand(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Bosses_Draygon_DraygonHealthBand(__visitor);
    }

    [SetsRequiredMembers]
    private DraygonHealthBand(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // Hands the new instance to the reader before any field is read.
        __reader.Created(this);
        __reader.Fields(2);
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Draygon_DraygonHealthBand_0);
        MinimumHealth = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Draygon_DraygonHealthBand_1);
        Key = __reader.Read<string>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(DraygonHealthBand))) return;
        // Reading goes through the private constructor, passing a default StateGraphRestore.
        __registry.Node<DraygonHealthBand>(new StateGraphName("SuperMetroid.Core.Bosses.Draygon.DraygonHealthBand"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Draygon_DraygonHealthBand(__writer), __reader => new DraygonHealthBand(__reader, default(StateGraphRestore)), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Bosses_Draygon_DraygonHealthBand(__visitor));
    }
}
