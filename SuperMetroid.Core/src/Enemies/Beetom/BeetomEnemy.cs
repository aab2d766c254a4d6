/*
 * Declares the Beetom's actions, off-screen cue kinds, left and right segments, hop lengths and
 * arc kinds as zero-based enums.
 */
namespace SuperMetroid.Core.Enemies.Beetom;

public enum BeetomAction
{
	DecideAction,
	ChooseIdleCrawlOrHop,
	StartIdling,
	StartCrawling,
	StartShortHop,
	StartLongHop,
	StartLunge,
	StartDraining,
	StartDropping,
	StartBeingFlung,

	/// <summary>
	/// Idling has value 10; DecideAction and the Start members before it take 0 to 9.
	/// </summary>
	Idling,
	Crawling,
	ShortHopRising,
	ShortHopFalling,
	LongHopRising,
	LongHopFalling,
	LungeRising,
	LungeFalling,
	Draining,
	Dropping,
	BeingFlung
}

internal enum BeetomCueKind
{
	ProcessOffScreen,
	StopProcessingOffScreen
}

internal enum BeetomSegment
{
	CrawlingLeft,
	CrawlingLeftStride,
	HopLeft,
	DrainingLeft,
	DrainingLeftRed,
	CrawlingRight,
	CrawlingRightStride,
	HopRight,
	DrainingRight,
	DrainingRightRed
}

internal enum BeetomHopLength
{
	Short,
	Long
}

internal enum BeetomArcKind
{
	Hop,
	Lunge
}
