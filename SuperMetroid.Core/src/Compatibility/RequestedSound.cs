using System;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// Two requests are equal exactly when their sounds are equal.
/// </summary>
public readonly partial record struct RequestedSound<TSound>(TSound Sound)
    where TSound : IEquatable<TSound>;
