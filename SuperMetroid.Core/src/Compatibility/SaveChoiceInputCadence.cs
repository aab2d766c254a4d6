/*
 * Paces controller reads on the save choice. After Begin, Advance reports waiting updates until a
 * countdown ends, then a controller read, and then restarts a shorter countdown. ChoiceMoved makes
 * the next Advance report the moved choice before waiting or reading resumes.
 */
using SuperMetroid.Core;
namespace SuperMetroid.Core.Compatibility;
public sealed partial class SaveChoiceInputCadence
    : IStateGraphNode
{
    internal const int UpdatesBeforeFirstRead = 2;
    private const int UpdatesBetweenReads = 1;
    public enum Update
    {
        Waits,
        ShowsMovedChoice,
        ReadsController
    }
    private readonly UpdateCountdown _readWait = UpdateCountdown.Ended();
    private enum Stage
    {
        Waiting,
        ShowingMovedChoice
    }
    private Stage _stage;
    public void Begin()
    {
        _readWait.Restart(UpdatesBeforeFirstRead);
        _stage = Stage.Waiting;
    }
    public Update Advance()
    {
        // Showing the moved choice uses one whole update and leaves the read countdown untouched.
        if (_stage == Stage.ShowingMovedChoice)
        {
            _stage = Stage.Waiting;
            return Update.ShowsMovedChoice;
        }
        if (_readWait.IsRunning)
        {
            _readWait.Count();
            return Update.Waits;
        }
        _readWait.Restart(UpdatesBetweenReads);
        return Update.ReadsController;
    }
    public void ChoiceMoved()
    {
        _stage = Stage.ShowingMovedChoice;
    }
}
