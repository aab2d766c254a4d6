namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// The samus inside block point: Bottom, Center, Top.
/// </summary>
public enum SamusInsideBlockPoint
{
    Bottom,
    Center,
    Top,
}
