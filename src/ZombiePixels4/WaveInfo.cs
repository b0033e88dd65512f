/*
 * Holds one wave's spawn settings, fixed at construction and read back through four getters.
 * Nothing here checks ranges or how the values relate to each other, such as the at-once cap being
 * no more than the total.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace ZombiePixels4
{
    class WaveInfo
    {
        //enemy, max zombies, total zombies, zombies created between max
        int enemyTypeNum;
        int maxZombiesAtOnce;
        int totalZombies;
        int createNewZombieMax;

        /// <summary>
        /// Values are stored exactly as given, with no validation.
        /// </summary>
        public WaveInfo(int enemyTypeNum, int maxZombiesAtOnce, int totalZombies, int createNewZombieMax)
        {
            this.enemyTypeNum = enemyTypeNum;
            this.maxZombiesAtOnce = maxZombiesAtOnce;
            this.totalZombies = totalZombies;
            this.createNewZombieMax = createNewZombieMax;
        }

        public int EnemyTypeNum()
        {
            return enemyTypeNum;
        }
        public int MaxZombiesAtOnce()
        {
            return maxZombiesAtOnce;
        }
        public int TotalZombies()
        {
            return totalZombies;
        }
        public int CreateNewZombieMax()
        {
            return createNewZombieMax;
        }
    }
}
