using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using SuperMetroid.AssetExtraction.Frontend;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>An installed base sheet under the name the renderer records for it.</summary>
internal sealed partial record NamedInstalledSheet(string Name, InstalledSheet Sheet) : IStateGraphNode;

/// <summary>An on-screen sheet under its source.</summary>
internal sealed partial record NamedScreenPicture<TSource>(string Name, Func<TSource, ScreenPictureSubject> Picture) : IStateGraphNode;

/// <summary>An on-screen sheet as it was reached: its picture, and every name it went under.</summary>
internal sealed partial record NamedSheetPicture(SheetPicture Picture, List<string> Names) : IStateGraphNode;
