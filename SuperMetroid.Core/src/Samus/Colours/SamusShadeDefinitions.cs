/*
 * Constant shade counts, frame counts, step rates and fade colours, grouped by effect. The groups
 * cover visor, charge, hyper beam, full-body cycles, death, crystal flash, suit pickup and power
 * bomb.
 */
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Samus.Colours;

public static partial class SamusShadeDefinitions
{
    public static class Visor
    {
        public const int XrayWideningShades = 3;
        public const int CycleShades = 3;
    }

    public static class Charge
    {
        public const int PulseShades = 6;
    }

    public static class HyperBeamCycle
    {
        public const int Frames = 10;
    }

    public static class FullBodyCycles
    {
        public const int HyperBeamShadeCount = 10;
        public const int FamilyShades = 4;
        public const int SpeedBoosterFirstStepWait = 1;
        public const int SpeedBoostFlashShade = 3;
    }

    public static class Death
    {
        public const int ExplosionShadeCount = 10;
        public const int WhiteoutShadeCount = 22;
    }

    public static class CrystalFlash
    {
        public const int BodyStepCount = 10;
        public const int BubbleShadeCount = 6;
    }

    public static class SuitPickup
    {
        /// <summary>
        /// Whitening moves twice as fast as settling. At these rates a 30-level change takes 15
        /// updates to whiten and 30 to settle.
        /// </summary>
        public const int WhiteningLevelsPerUpdate = 2;
        public const int SettlingLevelsPerUpdate = 1;
        /// <summary>
        /// Each FadeLevelColour takes three level components. White sets all three to 31, the
        /// highest value used among these colours.
        /// </summary>
        public static readonly FadeLevelColour VariaBeam = new(16, 16, 0);
        public static readonly FadeLevelColour GravityBeam = new(16, 9, 16);
        public static readonly FadeLevelColour White = new(31, 31, 31);
        public static readonly FadeLevelColour VariaOrange = new(31, 13, 3);
    }

    public static class PowerBomb
    {
        /// <summary>
        /// The explosion uses twice as many colours as the pre-explosion phase.
        /// </summary>
        public const int PreExplosionColorCount = 16;
        public const int ExplosionColorCount = 32;
    }
}
