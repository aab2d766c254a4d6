using System;

namespace SuperMetroid.Core.Bosses.Draygon;

/// <summary>
/// Per-cue callback slots for a Draygon cinematic.
/// </summary>
internal sealed record DraygonCueReactions<TContext>(
    Action<DraygonCue.StartPartAnimations, TContext> StartPartAnimations,
    Action<DraygonCue.TrackWithEye, TContext> TrackWithEye,
    Action<DraygonCue.ShiftBodyPicture, TContext> ShiftBodyPicture,
    Action<DraygonCue.QueueSound, TContext> QueueSound,
    Action<DraygonCue.SpawnDyingEffect, TContext> SpawnDyingEffect,
    Action<DraygonCue.ParalyseTailAndArms, TContext> ParalyseTailAndArms,
    Action<DraygonCue.SetBodyIntangible, TContext> SetBodyIntangible,
    Action<DraygonCue.ReleaseSamus, TContext> ReleaseSamus,
    Action<DraygonCue.TailWhipHit, TContext> TailWhipHit,
    Action<DraygonCue.SpawnGoop, TContext> SpawnGoop);
