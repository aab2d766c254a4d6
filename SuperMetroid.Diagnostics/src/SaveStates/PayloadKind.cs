using System;
using System.Reflection;
using static System.Reflection.BindingFlags;

namespace SuperMetroid.Diagnostics.SaveStates;

/// <summary>
/// One-byte tag. Inserting a member renumbers every member after it.
/// </summary>
internal enum PayloadKind : byte
{
    Primitive,
    String,
    PrimitiveArray,
    Array,
    Delegate,
    Fields,
    EnumName,
    HashEntries,
    PackedArray,
    TypeIdentity,
    Sequence,
    Lazy,
    /// <summary>
    /// A struct node written inline as a collection element: the same payload as Fields, so its
    /// node reads it as such.
    /// </summary>
    InStructElements = Fields
}
