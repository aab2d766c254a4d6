using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>Common internal scene type for ending scenes that draw their own actors.</summary>
internal abstract partial class EndingActorScene : EndingScene
{
    /// <summary>
    /// Private protected keeps subclasses inside this assembly.
    /// </summary>
    private protected EndingActorScene()
    {
    }

    /// <summary>
    /// The shows callback picks which sprite layers get drawn.
    /// </summary>
    internal abstract void DrawActors(EndingCreditsState ending, ScreenSprites sprites, Func<EndingSpriteLayer, bool> shows);
}
