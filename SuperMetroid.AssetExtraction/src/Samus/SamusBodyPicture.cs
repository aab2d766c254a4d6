using SuperMetroid.Core;
using System.Collections.Immutable;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// A body reconstruction route row (a <c>$ED27..$ED55</c> picture pointer).
/// </summary>
public readonly partial record struct SamusBodyPicture(string Name);
