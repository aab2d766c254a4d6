/*
 * Spark's four actions; AlwaysActive is 0, the default value.
 */
namespace SuperMetroid.Core.Enemies.Sparks;

public enum SparkAction
{
    AlwaysActive,
    EmitFallingSparks,
    IntermittentActive,
    IntermittentInactive
}
