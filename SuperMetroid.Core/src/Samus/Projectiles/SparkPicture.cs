namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// The spark picture: Widest, Wider, Wide, Narrow, Narrower, Narrowest.
/// </summary>
public enum SparkPicture
{
    Widest,
    Wider,
    Wide,
    Narrow,
    Narrower,
    Narrowest,
}
