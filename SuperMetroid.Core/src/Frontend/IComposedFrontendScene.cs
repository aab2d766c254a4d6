using SuperMetroid.Core.Rendering;

namespace SuperMetroid.Core.Frontend;

/// <summary>A frontend screen that composes its own display scene for each frame.</summary>
internal interface IComposedFrontendScene<out TScene>
    where TScene : DisplayScene
{
    TScene ComposeScene();
}
