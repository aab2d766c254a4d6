/*
 * Gives read-write access to a holder's Ceres escape status.
 */
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Areas.Ceres;

interface ICeresEscapeStatus
{
	CeresEscapeStatus CeresStatus { get; set; }
}
