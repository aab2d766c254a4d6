using SuperMetroid.Core.Frontend.Intro;
namespace SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork;
/// <summary>
/// One source-derived destruction sprite frame.
/// </summary>
/// <param name='Name'>Source label.</param>
/// <param name='Pose'>Frame pose.</param>
/// <param name='StockPartCount'>Stock part count.</param>
public readonly partial record struct CeresDestructionSpriteFrameDefinition(string Name, CinematicSpritePose Pose, int StockPartCount)
{
}
