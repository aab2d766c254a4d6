using System;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Intro;

/// <summary>
/// Playing is the default value, so an actor counts as queued unless set otherwise.
/// </summary>
enum CinematicActorPlay
{
    /// <summary>Queued from the start of the current frame.</summary>
    Playing,
    /// <summary>Drawn and kept, but not queued.</summary>
    Resting,
    /// <summary>Removed from both the collection and later draws.</summary>
    Deleted,
}

/// <summary>
/// Only the Step overload taking ownerCue can pass TCue events back to the owner.
/// </summary>
interface ICinematicActor<TCue>
{
    bool IsActive { get; }

    FixedVector<ScreenPixels> Position { get; set; }

    Offset16<ScreenPixels> ScreenPlace { get; set; }

    void Delete();

    void Step(Action<TCue> ownerCue);

    /// <summary>One frame without owner cues.</summary>
    void Step();
}
