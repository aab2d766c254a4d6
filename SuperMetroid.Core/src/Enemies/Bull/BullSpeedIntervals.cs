namespace SuperMetroid.Core.Enemies.Bull;

/// <summary>Updates between the Bull's speed steps while it speeds up and while it slows down.</summary>
internal readonly partial record struct BullSpeedIntervals(int Acceleration, int Deceleration);
