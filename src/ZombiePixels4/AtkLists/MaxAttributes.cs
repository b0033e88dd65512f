/*
 * Tracks upgrade progress for one attack slot. It stores a cap for each of four upgradable stats,
 * the current level of each stat (all starting at 1), and whether the slot is available.
 */
namespace ZombiePixels4.AtkLists
{
    class MaxAttributes
    {
        //max level possible
        public int maxDamageLvl, maxBulletLvl, maxReloadSpeedLvl, maxLifespanLvl;

        //current levels
        public int damageLvl = 1, bulletLvl = 1, reloadSpeedLvl = 1, lifespanLvl = 1;

        /// <summary>
        /// Stays false unless the five-argument constructor is used. Player.MoreThanOneWeapon reads
        /// this flag for slots 1 and 2.
        /// </summary>
        public bool unlocked = false;

        public MaxAttributes(int maxDamageLvl, int maxBulletLvl, int maxReloadSpeedLvl, int maxLifespanLvl)
        {
            this.maxDamageLvl = maxDamageLvl;
            this.maxBulletLvl = maxBulletLvl;
            this.maxReloadSpeedLvl = maxReloadSpeedLvl;
            this.maxLifespanLvl = maxLifespanLvl;
        }
        public MaxAttributes(int maxDamageLvl, int maxBulletLvl, int maxReloadSpeedLvl, int maxLifespanLvl, bool unlocked)
        {
            this.maxDamageLvl = maxDamageLvl;
            this.maxBulletLvl = maxBulletLvl;
            this.maxReloadSpeedLvl = maxReloadSpeedLvl;
            this.maxLifespanLvl = maxLifespanLvl;
            this.unlocked = unlocked;
        }
    }
}
