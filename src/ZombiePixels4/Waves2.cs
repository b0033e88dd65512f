
/*
 * Defines two fixed wave schedules as Waves subclasses. Each passes its wave count to the base
 * constructor and then, in Initialize, fills the waves array slot by slot with a WaveInfo built
 * from four integers. Slot i holds wave i + 1. The count and the number of filled slots must
 * change together, so adding a wave means raising the base argument and writing the new index.
 */
namespace ZombiePixels4
{
    /// <summary>
    /// Fifteen-wave schedule filling slots 0 to 14.
    /// </summary>
    class WavesMap2P1 : Waves
    {
        /// <summary>
        /// The argument 15 matches the fifteen assignments in Initialize.
        /// </summary>
        public WavesMap2P1()
            : base(15)
        {
        }

        public override void Initialize()
        {
            // In every entry the third argument is at least as large as the second, and in several
            // entries the two are equal.
            WaveInfo WaveInfo1 = new WaveInfo(0, 30, 30, 16);
            waves[0] = WaveInfo1;

            WaveInfo WaveInfo2 = new WaveInfo(0, 40, 70, 12);
            waves[1] = WaveInfo2;

            WaveInfo WaveInfo3 = new WaveInfo(1, 40, 40, 5);
            waves[2] = WaveInfo3;

            WaveInfo WaveInfo4 = new WaveInfo(3, 60, 80, 8);
            waves[3] = WaveInfo4;

            WaveInfo WaveInfo5 = new WaveInfo(0, 50, 50, 3);
            waves[4] = WaveInfo5;

            WaveInfo WaveInfo6 = new WaveInfo(3, 80, 100, 7);
            waves[5] = WaveInfo6;

            WaveInfo WaveInfo7 = new WaveInfo(2, 70, 70, 7);
            waves[6] = WaveInfo7;

            WaveInfo WaveInfo8 = new WaveInfo(4, 80, 150, 6);
            waves[7] = WaveInfo8;

            WaveInfo WaveInfo9 = new WaveInfo(0, 120, 120, 2);
            waves[8] = WaveInfo9;

            WaveInfo WaveInfo10 = new WaveInfo(5, 100, 150, 4);
            waves[9] = WaveInfo10;

            WaveInfo WaveInfo11 = new WaveInfo(4, 120, 240, 3);
            waves[10] = WaveInfo11;

            WaveInfo WaveInfo12 = new WaveInfo(2, 150, 300, 2);
            waves[11] = WaveInfo12;

            WaveInfo WaveInfo13 = new WaveInfo(6, 240, 240, 1);
            waves[12] = WaveInfo13;

            WaveInfo WaveInfo14 = new WaveInfo(4, 300, 500, 2);
            waves[13] = WaveInfo14;

            // The final slot has by far the largest second and third arguments, 1000 and 2000, and
            // a last argument of 1.
            WaveInfo WaveInfo15 = new WaveInfo(0, 1000, 2000, 1);
            waves[14] = WaveInfo15;
        }
    }

    /// <summary>
    /// Twenty-wave schedule filling slots 0 to 19.
    /// </summary>
    class WavesMap1P2 : Waves
    {
        /// <summary>
        /// The argument 20 matches the twenty assignments in Initialize.
        /// </summary>
        public WavesMap1P2()
            : base(20)
        {
        }

        public override void Initialize()
        {
            // First arguments here range from 0 to 6, the same span as in the fifteen-wave
            // schedule.
            WaveInfo WaveInfo1 = new WaveInfo(0, 25, 25, 18);
            waves[0] = WaveInfo1;

            WaveInfo WaveInfo2 = new WaveInfo(0, 40, 60, 15);
            waves[1] = WaveInfo2;

            WaveInfo WaveInfo3 = new WaveInfo(0, 50, 80, 12);
            waves[2] = WaveInfo3;

            WaveInfo WaveInfo4 = new WaveInfo(1, 30, 30, 6);
            waves[3] = WaveInfo4;

            WaveInfo WaveInfo5 = new WaveInfo(3, 50, 80, 10);
            waves[4] = WaveInfo5;

            WaveInfo WaveInfo6 = new WaveInfo(0, 70, 100, 8);
            waves[5] = WaveInfo6;

            WaveInfo WaveInfo7 = new WaveInfo(3, 70, 120, 8);
            waves[6] = WaveInfo7;

            WaveInfo WaveInfo8 = new WaveInfo(3, 90, 150, 7);
            waves[7] = WaveInfo8;

            WaveInfo WaveInfo9 = new WaveInfo(2, 40, 60, 7);
            waves[8] = WaveInfo9;

            WaveInfo WaveInfo10 = new WaveInfo(4, 90, 150, 7);
            waves[9] = WaveInfo10;

            WaveInfo WaveInfo11 = new WaveInfo(0, 120, 200, 5);
            waves[10] = WaveInfo11;

            WaveInfo WaveInfo12 = new WaveInfo(5, 80, 100, 5);
            waves[11] = WaveInfo12;

            WaveInfo WaveInfo13 = new WaveInfo(6, 80, 100, 5);
            waves[12] = WaveInfo13;

            WaveInfo WaveInfo14 = new WaveInfo(4, 100, 100, 4);
            waves[13] = WaveInfo14;

            WaveInfo WaveInfo15 = new WaveInfo(4, 200, 200, 6);
            waves[14] = WaveInfo15;

            WaveInfo WaveInfo16 = new WaveInfo(0, 150, 200, 4);
            waves[15] = WaveInfo16;

            WaveInfo WaveInfo17 = new WaveInfo(2, 50, 200, 1);
            waves[16] = WaveInfo17;

            WaveInfo WaveInfo18 = new WaveInfo(0, 100, 100, 1);
            waves[17] = WaveInfo18;

            WaveInfo WaveInfo19 = new WaveInfo(6, 150, 250, 6);
            waves[18] = WaveInfo19;

            // Slot 19 is the final wave for a count of 20. Its third argument, 400, is the highest
            // in this schedule.
            WaveInfo WaveInfo20 = new WaveInfo(4, 125, 400, 1);
            waves[19] = WaveInfo20;
        }
    }
}
