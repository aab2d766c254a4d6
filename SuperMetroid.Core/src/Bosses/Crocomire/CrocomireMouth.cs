/*
 * Names how far Crocomire's mouth stands open, from closed to fully.
 */
namespace SuperMetroid.Core.Bosses.Crocomire;

internal enum CrocomireMouth
{
    Closed,
    FullyOpen,
    PartlyOpen
}
