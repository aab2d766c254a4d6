using System.Runtime.CompilerServices;

namespace SuperMetroid.Tests;

/// <summary>
/// Objects the tests hand to code that reads none of their fields.
/// </summary>
internal static class TestObjects
{
    internal static T Uninitialised<T>() => (T)RuntimeHelpers.GetUninitializedObject(typeof(T));
}
