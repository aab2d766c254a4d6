/*
 * Runs the statue hand as a phase machine: each Update runs the table action for the current
 * Phase. Starting either restores the lowered acid and draws the lowered hand, moving to Lowered,
 * or moves to Waiting. Waiting polls the trigger block every step until it is broken open,
 * rewrites it as the hand's special block, then deletes the object. Lowered deletes the object on
 * the step after the draw.
 */
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Chozo;

/// <summary>
/// Lower Norfair statue's hand: if the acid has already been lowered it
/// restores the lowered acid height and draws the lowered hand; otherwise
/// it waits for the trigger block to break open and turns it into the
/// hand's special block. Either way it then deletes itself.
/// </summary>
internal sealed partial class LowerNorfairChozoHandObject : RoomObjectBehaviour
{
    private readonly ChozoStatueObjects _statue;
    /// <summary>
    /// Built on first access through ??= and reused afterwards, so the lambdas read this instance's
    /// _statue and set its Phase.
    /// </summary>
    private IdentityTable<LowerNorfairChozoHandPhase, Action<RoomObjectPlace, RoomObjectStepContext>> _phaseUpdates;

    public LowerNorfairChozoHandObject(ChozoStatueObjects statue)
    {
        _statue = Ensure.NotNull(statue);
    }

    internal LowerNorfairChozoHandPhase Phase { get; set; }

    private IdentityTable<LowerNorfairChozoHandPhase, Action<RoomObjectPlace, RoomObjectStepContext>> UpdateForLowerNorfairChozoHandPhase =>
        _phaseUpdates ??= new(new Dictionary<LowerNorfairChozoHandPhase, Action<RoomObjectPlace, RoomObjectStepContext>>
        {
            [LowerNorfairChozoHandPhase.Starting] = (place, context) =>
            {
                if (_statue.HasLoweredLowerNorfairAcid)
                {
                    _statue.SetLoweredAcidHeight();
                    context.Draw(place, ChozoStatueObjectDefinitions.LoweredHand);
                    // Deletion is left to the Lowered action, so the object is removed one step
                    // after the hand is drawn.
                    Phase = LowerNorfairChozoHandPhase.Lowered;
                    return;
                }

                // Nothing is drawn here; the trigger block is first polled on the next Update.
                Phase = LowerNorfairChozoHandPhase.Waiting;
            },
            [LowerNorfairChozoHandPhase.Waiting] = (place, context) =>
            {
                RoomLevelData level = context.Level;
                Position16<RoomBlocks> trigger = level.GridBlock(ChozoStatueRoomDefinitions.LowerNorfairTriggerBlock);
                // Returning keeps the object in Waiting, so the check repeats on every step until
                // the block breaks.
                if (!context.RoomObjects.BlockReactions.IsBrokenOpen(trigger))
                {
                    return;
                }

                // The block is rewritten before the object deletes itself, so the trigger becomes
                // the special block exactly once.
                ChozoStatueObjects.WriteChozoBlock(
                    level,
                    trigger,
                    RoomCollisionType.SpecialBlock,
                    ChozoStatueRoomDefinitions.LowerNorfairHandBehavior);
                context.RoomObjects.DeleteObject(place);
            },
            [LowerNorfairChozoHandPhase.Lowered] = (place, context) =>
            {
                context.RoomObjects.DeleteObject(place);
            }
        });

    internal override void Update(RoomObjectPlace place, RoomObjectStepContext context)
    {
        Ensure.NotNull(place);
        // A Phase set inside an action only takes effect on the next Update.
        UpdateForLowerNorfairChozoHandPhase[Phase](place, context);
    }
}
