using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.AssetExtraction.Video;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
///   One value an appearance input can take, together with the upload that ran while the
///   input held that value.
/// </summary>
/// <param name="Input">
///   The input this value is of
/// </param>
/// <param name="Value">
///   The value the input takes
/// </param>
/// <param name="Upload">
///   The upload the machine ran while the input held the selected value
/// </param>
internal sealed partial record AppearanceOption( AppearanceInput Input, string Value, BgCharacterUpload Upload ) : IStateGraphNode;
