namespace SuperMetroid.AssetExtraction.Bosses.Draygon;

/// <summary>How many colours each of Draygon's palette rows holds (<see cref="DraygonColorFile.Read"/>).</summary>
public static partial class DraygonColorDefinitions
{
    public const int IntroColors = 25;
    public const int RowColors = 16;
    public const int HealthBandColors = 4;
}
