/*
 * Picks Ridley's next attack phase from the current situation and a sample value. The Ordinary and
 * DamageBoosting situations choose between two phases, depending on whether their random
 * definition takes the sample. Each of the other three situations maps to one fixed phase.
 */
using System;

namespace SuperMetroid.Core.Bosses.Ridley;

public static partial class RidleyAttackChoices
{
    public static NorfairRidleyPhase Resolve(
        RidleyAttackSituation situation,
        int sample)
    {
        // A situation value outside the five named cases, such as an undefined integer cast to the
        // enum, throws ArgumentOutOfRangeException instead of falling back to a default phase.
        return situation switch
        {
            RidleyAttackSituation.Ordinary
                => RidleyRandomDefinitions.OrdinaryAttackPogos.IsTakenBy(sample)
                    ? NorfairRidleyPhase.AttackPogoUp
                    : NorfairRidleyPhase.AttackSweep,

            RidleyAttackSituation.DamageBoosting
                => RidleyRandomDefinitions.DamageBoostingAttackLunges.IsTakenBy(sample)
                    ? NorfairRidleyPhase.DamageBoostLunge
                    : NorfairRidleyPhase.AttackPogoUp,

            RidleyAttackSituation.PogoZone
                => NorfairRidleyPhase.PogoMoveToSide,

            RidleyAttackSituation.SpinJumping
                => NorfairRidleyPhase.WallSweepSetup,

            RidleyAttackSituation.ZeroHealth
                => NorfairRidleyPhase.GrabApproach,

            _
                => throw new ArgumentOutOfRangeException(nameof(situation)),
        };
    }
}
