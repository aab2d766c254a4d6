/*
 * Pairs an optional shake with a length and turns them into calls on a room earthquake, with the
 * calls chosen by the length case.
 */
using System;
using SuperMetroid.Core.Earthquakes;
using SuperMetroid.Core.Fx;

namespace SuperMetroid.Core.Bosses.MotherBrain;

public readonly partial record struct MotherBrainEarthquakeRequest(EarthquakeShake? Shake, MotherBrainEarthquakeLength Length) {
	internal void ApplyTo(RoomEarthquake earthquake) {
		switch (Length) {
			case MotherBrainEarthquakeLength.Lasting { Frames: var frames }:
				if (Shake is { } shake) earthquake.Start(shake, frames);
				else earthquake.RunFor(frames);
				break;

			// Indefinite and Stopped have no fields, so record equality matches any instance of
			// their type. A null Shake here reuses the earthquake's current shake.
			case var indefinitely when indefinitely == MotherBrainEarthquakeLength.Indefinite:
				earthquake.ShakeIndefinitely(Shake ?? earthquake.Shake);
				break;

			case var stopped when stopped == MotherBrainEarthquakeLength.Stopped:
				// A supplied shake is applied before Stop is called.
				if (Shake is { } newShake) earthquake.ChangeShake(newShake);
				earthquake.Stop();
				break;

			// Only a null Length, as in a default struct, reaches this line, because the private
			// constructor closes the hierarchy.
			default: throw new InvalidOperationException($"Undefined earthquake length {Length}.");
		}
	}
}
