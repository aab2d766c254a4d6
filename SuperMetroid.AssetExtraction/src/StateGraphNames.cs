namespace SuperMetroid.AssetExtraction;

/// <summary>
/// State-graph name prefixes of this part's namespaces, so a type's written name can be built from
/// the namespace it sits in.
/// </summary>
internal static class StateGraphNames
{
    internal const string World = "SuperMetroid.AssetExtraction.World";
}
