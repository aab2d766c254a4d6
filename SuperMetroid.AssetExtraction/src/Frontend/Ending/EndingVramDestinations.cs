using SuperMetroid.Core;


namespace SuperMetroid.AssetExtraction.Frontend.Ending;




/// <summary>The fixed VRAM word addresses the post-shot uploads target.</summary>
[StateGraph]
internal static partial class EndingVramDestinationDefinitions
{

  internal const ushort SubtitleWord = 0x4800;

  /// <summary>
  /// Logo tile uploads start here and advance by half their Offset, so an Offset of 0x400 lands at
  /// 0x6200; the checked cast throws instead of wrapping past 0xFFFF.
  /// </summary>
  internal const ushort FirstLogoTileWord = 0x6000;

  internal const ushort LogoMapWord = 0x5400;
}




/// <summary>Resolves the VRAM word address of each post-shot upload.</summary>
[StateGraph]
internal static partial class EndingVramDestinations
{

  /// <summary>The VRAM word address the given post-shot upload is written to.</summary>
  internal static ushort PostShotWordOf(EndingPostShotUploadDefinition transfer) => transfer.Source switch
    {
      EndingPostShotUploadSource.Subtitle => EndingVramDestinationDefinitions.SubtitleWord,
      EndingPostShotUploadSource.LogoTiles => checked((ushort)(EndingVramDestinationDefinitions.FirstLogoTileWord + transfer.Offset / 2)),
      EndingPostShotUploadSource.LogoMap => EndingVramDestinationDefinitions.LogoMapWord,
      _ => throw new InvalidOperationException($"Undefined {nameof(EndingPostShotUploadSource)} {transfer.Source}."),
    };
}
