using SuperMetroid.Core.Fx;

namespace SuperMetroid.Core.Rendering;

/// <summary>
/// Drawing constants for the eye window.
/// </summary>
[StateGraph]
internal static partial class EyeWindowRenderDefinitions
{
	/// <summary>
	/// The apex's landing above the solid: the eye's settled world Y is this far above each block's top.
	/// </summary>
	internal const int ApexYOffset = 1;
}
