using System;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Enemies.Chozo;

internal sealed partial record ChozoStatueCueReactions<TContext>(
    Action<ChozoStatueCue.Footstep, TContext> Footstep,
    Action<ChozoStatueCue.Move, TContext> Move,
    Action<ChozoStatueCue.Signal, TContext> Signal);
