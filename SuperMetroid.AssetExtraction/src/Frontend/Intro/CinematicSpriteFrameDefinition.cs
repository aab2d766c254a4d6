using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Intro;

namespace SuperMetroid.AssetExtraction.Frontend.Intro;

public readonly partial record struct CinematicSpriteFrameDefinition(
    string Name,
    CinematicSpritePose Pose,
    int StockPartCount);
