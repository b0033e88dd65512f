/*
 * Holds one player's changeable stats with starting defaults. Only the selected player index comes
 * from the constructor.
 */
using Microsoft.Xna.Framework.Graphics;

namespace ZombiePixels4
{
    public class PlayerStats
    {
        public int playerSelected = 0;
        public int exp = 200;
        public int lives = 2;
        public float speed = 2.6f;
        public int speedLvl = 1;
        public int expGainLvl = 1;
        public int expGain = 0;

        public PlayerStats(int playerSelected)
        {
            this.playerSelected = playerSelected;
        }
    }
}
