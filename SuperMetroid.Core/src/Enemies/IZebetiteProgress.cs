namespace SuperMetroid.Core.Enemies;

/// <summary>How many Zebetites the game has destroyed so far.</summary>
public interface IZebetiteProgress
{
    int ZebetitesDestroyed { get; set; }
}
