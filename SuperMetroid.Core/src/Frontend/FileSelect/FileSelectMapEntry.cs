/*
 * Runs an opening window that grows outward from the screen center. It first waits out a black
 * hold countdown, then widens every edge by 4 pixels per Step until Top drops below 4, and then
 * stays complete. Step looks up the current Phase in a table built on first use, so callers only
 * call Step once per update and read the edge properties.
 */
using System;
using System.Collections.Generic;

namespace SuperMetroid.Core.Frontend.FileSelect;

[StateGraph]
public sealed partial class FileSelectMapEntry : IStateGraphNode
{
    readonly UpdateCountdown blackHold = UpdateCountdown.Lasting(FileSelectMapDefinitions.EntryBlackHoldUpdates);
    /// <summary>
    /// Count of widening steps taken. It starts at 0, where the window spans 127..129 across and
    /// 111..113 down.
    /// </summary>
    int revealSteps;

    public FileSelectMapEntryPhase Phase { get; private set; }
    public bool IsComplete => Phase is FileSelectMapEntryPhase.Complete;
    /// <summary>
    /// Left and Right widen by 4 per step around 127–129, and Bottom mirrors Top about 112, so the
    /// window stays centered.
    /// </summary>
    public int Left => 127 - revealSteps * 4;
    public int Right => 129 + revealSteps * 4;
    public int Top => 111 - revealSteps * 4;
    public int Bottom => 224 - Top;

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    public void Step()
    {
        // An action may change Phase; the new phase's action runs on the next Step.
        StepForFileSelectMapEntryPhase[Phase]();
    }

    IdentityTable<FileSelectMapEntryPhase, Action> StepForFileSelectMapEntryPhase =>
        field ??= new(new Dictionary<FileSelectMapEntryPhase, Action>
        {
            [FileSelectMapEntryPhase.BlackHold] = () =>
            {
                if (blackHold.StepEnds())
                {
                    // Only the phase changes here, so the first widening happens on the following
                    // Step.
                    Phase = FileSelectMapEntryPhase.Revealing;
                }
            },
            [FileSelectMapEntryPhase.Revealing] = () =>
            {
                // After 27 steps Top is 3, below 4, so growth stops with edges 19..237 across and
                // 3..221 down.
                if (Top >= 4)
                {
                    revealSteps++;
                }
                else
                {
                    // This step only ends the reveal and leaves the edges where they are.
                    Phase = FileSelectMapEntryPhase.Complete;
                }
            },
            [FileSelectMapEntryPhase.Complete] = () => { }
        });
}
