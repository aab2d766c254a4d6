/*
 * Chooses the room effect for an entry door: door entries are searched in order and the optional
 * default covers any other door. Effects lists every door effect, then the default if present.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core.Rooms.Doors;

namespace SuperMetroid.Core.Fx;

public sealed partial class RoomFxSelection : IStateGraphNode
{
    public RoomFxSelection(DoorRoomEffect[] doorEffects, RoomEffectDefinition? defaultEffect)
    {
        DoorEffects = Array.AsReadOnly(Ensure.NotNull(doorEffects, nameof(doorEffects)).ToArray());
        Default = defaultEffect;
        var effects = new List<RoomEffectDefinition>(DoorEffects.Count + 1);
        effects.AddRange(DoorEffects.Select(static doorEffect => doorEffect.Effect));
        if (defaultEffect is not null)
        {
            effects.Add(defaultEffect);
        }

        Effects = effects.AsReadOnly();
    }

    internal System.Collections.ObjectModel.ReadOnlyCollection<DoorRoomEffect> DoorEffects { get; }
    internal RoomEffectDefinition? Default { get; }
    public IReadOnlyList<RoomEffectDefinition> Effects { get; }

    public RoomEffectDefinition? Select(DoorDefinition door)
    {
        foreach (var doorEffect in DoorEffects)
        {
            // The first matching entry wins for a repeated door; with no match and no default the
            // result is null.
            if (doorEffect.Door == door)
            {
                return doorEffect.Effect;
            }
        }

        return Default;
    }

}
