/*
 * Exposes a shared gameplay blend as Body, and the private constructor keeps outside code from
 * calling new on it.
 */
using System.Collections.Immutable;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rendering;

public sealed partial record PhantoonTranslucenceBlend : GameplayBlend
{
    public static PhantoonTranslucenceBlend Body { get; } = new();
    private PhantoonTranslucenceBlend() { }
}
