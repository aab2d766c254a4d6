namespace SuperMetroid.Core.Frontend;

/// <summary>
/// The steps of an attract demo, named in its phase's name: loading the scene, starting, playing,
/// holding at the end, unloading, and routing on.
/// </summary>
public enum AttractDemoStep
{
    Loading,
    Starting,
    Playing,
    Holding,
    Unloading,
    Routing,
}
