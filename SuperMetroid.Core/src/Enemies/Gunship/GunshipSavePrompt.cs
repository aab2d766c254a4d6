/*
 * Answering forwards the captured gunship top to the gunship behavior's prompt handler.
 */
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Enemies.Gunship;

internal sealed partial class GunshipSavePrompt(GunshipTop top)
{
    internal void Answer()
    {
        GunshipBehavior.AnswerGunshipSavePrompt(top);
    }
}
