/*
 * Pairs an optional requested sound with whether it changed.
 */
using System;

namespace SuperMetroid.Core.Compatibility;

public readonly record struct SoundRequestCheck<TSound>(RequestedSound<TSound>? Request, bool Changed)
    where TSound : IEquatable<TSound>;
