/*
 * Contracts for packed enum tables: a type reads its table from a GraphReader, and the table names
 * its enum, writes itself to a GraphWriter and returns members by index.
 */
using System;
using System.IO.Compression;
using SuperMetroid.Core;
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Map;
using SuperMetroid.Core.World;
using SuperMetroid.AssetExtraction.Map;
using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.AssetExtraction.World;

namespace SuperMetroid.Diagnostics.SaveStates;

internal interface IPackedEnumType
{
    IPackedEnumTable ReadTable(GraphReader reader);
}

internal interface IPackedEnumTable
{
    Type Enum { get; }

    void Write(GraphWriter writer);

    /// <summary>
    /// Returns the member at a table position, boxed as object.
    /// </summary>
    object MemberAt(int index);
}

/// <summary>
/// Registers collection kinds, one by one or all at once.
/// </summary>
internal interface IDeclaredCollectionKinds
{
    bool Register(Type kind);

    void RegisterAll();
}
