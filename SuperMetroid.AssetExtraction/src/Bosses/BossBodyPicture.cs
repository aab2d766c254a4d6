using System.Collections.Generic;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;



namespace SuperMetroid.AssetExtraction.Bosses;

/// <summary>
/// One boss body: a composed canvas of fixed 8×8 tile cells
/// (<b>Columns</b> × <b>Rows</b>), each placement holding its canvas cell,
/// its tile code and the code's resolved 32-byte <b>character</b>.
/// Content equality over the image lives in
/// <see cref="BossBodyPictureContent"/>.</summary>
[StateGraph()]
internal sealed partial record BossBodyPicture(
    string Name,
    int Columns,
    int Rows,
    IReadOnlyList<BossBodyPaintedCell> Cells);
