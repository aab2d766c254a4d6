namespace SuperMetroid.Core.Enemies.Sparks;

internal enum SparkAction
{
    AlwaysActive,
    EmitFallingSparks,
    IntermittentActive,
    IntermittentInactive
}
