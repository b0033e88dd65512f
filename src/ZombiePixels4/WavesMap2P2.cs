/*
 * Defines the wave table for one map: the base is built with room for 15 waves, and Initialize
 * fills indexes 0 to 14 with WaveInfo entries.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace ZombiePixels4
{
    class WavesMap2P2 : Waves
    {
        public WavesMap2P2() :
            base(15)
        {
        }

        public override void Initialize()
        {
            // In every row the second value is no greater than the third. The last value falls
            // from 16 in the first wave to 1 in the final one, though not at an even rate, and the
            // first value ranges from 0 to 6.
            waves[0] = new WaveInfo(0, 30, 30, 16);
            waves[1] = new WaveInfo(0, 40, 70, 12);
            waves[2] = new WaveInfo(1, 40, 40, 5);
            waves[3] = new WaveInfo(3, 60, 80, 8);
            waves[4] = new WaveInfo(0, 50, 50, 3);
            waves[5] = new WaveInfo(3, 80, 100, 7);
            waves[6] = new WaveInfo(2, 70, 70, 7);
            waves[7] = new WaveInfo(4, 80, 150, 6);
            waves[8] = new WaveInfo(0, 120, 120, 2);
            waves[9] = new WaveInfo(5, 100, 150, 4);
            waves[10] = new WaveInfo(4, 120, 240, 3);
            waves[11] = new WaveInfo(2, 150, 300, 2);
            waves[12] = new WaveInfo(6, 240, 240, 1);
            waves[13] = new WaveInfo(4, 300, 500, 2);
            waves[14] = new WaveInfo(0, 1000, 2000, 1);
        }
    }
}
