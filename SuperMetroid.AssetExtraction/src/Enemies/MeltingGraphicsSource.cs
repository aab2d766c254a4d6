using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>Bank and first chunk of one melting graphics value.</summary>
internal readonly partial record struct MeltingGraphicsSource(int Bank, int FirstChunk);
