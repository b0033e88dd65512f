/*
 * Runs the enemy waves for one or two players. It spawns zombies just off-screen inside the arena
 * on a per-wave timer, moves them each frame, and kills any player a zombie touches. It also
 * handles item pickups, the freeze power-up, blood and drawing. The player-facing Update overloads
 * move zombies and test contact, then call the shared Update, which ticks the freeze, scrolls
 * blood and items, and spawns through CreateZombie, GetEnemyType and GetRandomLocation. When
 * WaveGoing turns false the caller advances with NextWave.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework;

namespace ZombiePixels4
{
    public class ZombieManager
    {
        Texture2D zomTex, skelTex, superSkelTex, numbers;
        /// <summary>
        /// Settings of the running wave, fetched from waves by waveNum, so it must be fetched again
        /// whenever either of them changes.
        /// </summary>
        WaveInfo currentWave;
        BloodManager bloodManager;
        ItemManager itemManager;
        SoundBank soundbank;
        List<Zombie> zombies = new List<Zombie>();
        int numSpawned = 0;
        int timerCreateZombie = 0;
        Random rnd = new Random();
        Waves waves = new WavesMap1P1();
        int waveNum = 1;
        /// <summary>
        /// 0 means zombies move; any value above 0 is a freeze counting up toward 200.
        /// </summary>
        int freezeTime = 0;
        public ZombieManager(Texture2D zomTex, Texture2D skelTex, Texture2D superSkelTex, Texture2D bloodTex, Texture2D itemsTex, Texture2D numbers, SoundBank soundbank)
        {
            this.zomTex = zomTex;
            this.skelTex = skelTex;
            this.superSkelTex = superSkelTex;
            this.numbers = numbers;
            this.soundbank = soundbank;
            this.currentWave = waves.GetWave(waveNum);
            bloodManager = new BloodManager(bloodTex);
            itemManager = new ItemManager(itemsTex);
        }
        public void Start(int gameMode)
        {
            // This only swaps the wave set; currentWave still comes from the old set until Reset
            // or NextWave fetches it again. Any mode other than 0, 1 or 2 gets the last set.
            if (gameMode == 0)
                waves = new WavesMap1P1();
            else if (gameMode == 1)
                waves = new WavesMap1P2();
            else if (gameMode == 2)
                waves = new WavesMap2P1();
            else 
                waves = new WavesMap2P2();
        }
        public List<Zombie> Zombies
        {
            get { return zombies; }
            set { zombies = value; }
        }
        public bool WaveGoing()
        {
            if (numSpawned < currentWave.TotalZombies() || zombies.Count != 0)
                return true;
            return false;
        }
        public int WaveNum()
        {
            return waveNum;
        }
        public void NextWave()
        {
            numSpawned = 0;
            timerCreateZombie = 0;
            waveNum++;
            this.currentWave = waves.GetWave(waveNum);
        }
        public void Reset()
        {
            zombies.Clear();
            numSpawned = 0;
            timerCreateZombie = 0;
            waveNum = 1;
            this.currentWave = waves.GetWave(waveNum);
            itemManager.Reset();
            freezeTime = 0;
            bloodManager.Reset();
        }
        public void ItemColCheck(Player p)
        {
            // Item codes: 0 adds ammo, 1 gives 100 experience, 2 clears all zombies, 3 bumps the
            // freeze counter (starting a freeze from 0), and 4 adds a life. Any other value does
            // nothing.
            int type = itemManager.CollideWithItem(p.GetColRect());
            if (type == 0)
            {
                p.AddAmmo();
                soundbank.PlayCue("Item");
            }
            else if (type == 1)
            {
                p.GetPlayerStats.exp += 100;
                soundbank.PlayCue("Item");
            }
            else if (type == 2)
            {
                KillAllZombies();
            }
            else if (type == 3)
            {
                freezeTime++;
                soundbank.PlayCue("Time");
            }
            else if (type == 4)
            {
                p.GetPlayerStats.lives++;
                soundbank.PlayCue("Item");
            }
        }
        public void Update(Player p1, Vector2 playerMoveVel, Rectangle[] mapSpawnPoints, Vector2[] mapSpawnPointsPos)
        {
            for (int i = 0; i < zombies.Count; i++)
            {
                // Frozen zombies skip their own movement but still scroll with the world and still
                // kill on contact.
                if(freezeTime == 0)
                    zombies[i].Update(p1.Center());
                zombies[i].GetPosition += playerMoveVel;
                // A zombie within 30 pixels, centre to centre, kills the player; the Alive check
                // keeps Die from running twice. Once the player is dead, spawning, the freeze,
                // blood, items and pickups all stop.
                if (p1.Alive() && Vector2.Distance(zombies[i].GetCenter(), p1.Center()) < 30)
                    p1.Die();
            }
            if (p1.Alive())
            {
                Update(mapSpawnPoints, mapSpawnPointsPos, playerMoveVel, false);
                ItemColCheck(p1);
            }
        }
        public void Update(Player p1, Player p2, Vector2 playerMoveVel, Rectangle[] mapSpawnPoints, Vector2[] mapSpawnPointsPos)
        {
            for (int i = 0; i < zombies.Count; i++)
            {
                if(freezeTime == 0)
                    zombies[i].Update(p1.Center(), p2.Center());
                zombies[i].GetPosition += playerMoveVel;
                if (p1.Alive() && Vector2.Distance(zombies[i].GetCenter(), p1.Center()) < 30)
                    p1.Die();
                if (p2.Alive() && Vector2.Distance(zombies[i].GetCenter(), p2.Center()) < 30)
                    p2.Die();
            }
            // Spawning goes on while either player lives, and the true flag adds 1 to the value
            // passed when creating zombies. Only a living player can pick up items.
            if (p1.Alive() || p2.Alive())
            {
                Update(mapSpawnPoints, mapSpawnPointsPos, playerMoveVel, true);
                if(p1.Alive())
                    ItemColCheck(p1);
                if (p2.Alive())
                    ItemColCheck(p2);
            }
        }
        public void Update(Rectangle[] mapSpawnPoints, Vector2[] mapSpawnPointsPos, Vector2 playerMoveVel, bool twoPlayers)
        {
            // A freeze counts from 1 up to 200 and then resets to 0, lasting 199 calls; another
            // pickup during it only adds one step.
            if (freezeTime > 0)
            {
                freezeTime++;
                if (freezeTime > 199)
                    freezeTime = 0;
            }
            bloodManager.Update(playerMoveVel);
            itemManager.Update(playerMoveVel);
            timerCreateZombie++;
            // The timer is cleared even when the on-screen cap or the wave total blocks a spawn,
            // so the next attempt waits a full interval. Because of the == test, the interval must
            // be at least 1 for anything to spawn.
            if (timerCreateZombie == currentWave.CreateNewZombieMax())
            {
                timerCreateZombie = 0;
                if (zombies.Count < currentWave.MaxZombiesAtOnce() && numSpawned < currentWave.TotalZombies())
                {
                    CreateZombie(mapSpawnPoints, mapSpawnPointsPos, twoPlayers);
                    numSpawned++;
                }
            }
        }
        public void CreateAtSpawnPoint(Rectangle[] mapSpawnPoints, Vector2[] mapSpawnPointsPos)
        {
            int num = rnd.Next(0, mapSpawnPoints.Length);
            int x = (int)mapSpawnPointsPos[num].X;
            int negX = 0;
            if (x < 0)
            {
                negX = (int)mapSpawnPointsPos[num].X;
                x *= -1;
            }
            int y = (int)mapSpawnPointsPos[num].Y;
            int negY = 0;
            if (y < 0)
            {
                negY = (int)mapSpawnPointsPos[num].Y;
                y *= -1;
            }
        }
        public void CreateZombie(Rectangle[] walls, Vector2[] wallsPos, bool twoPlayers)
        {
            int type = GetEnemyType();
            Vector2 size = GetSize(type);
            int healthFact = 0;
            if (twoPlayers)
                healthFact = 1;
            if (type == 0)
            {
                // Basic zombies get 1 through wave 5 and 2 from wave 6, plus healthFact, as their
                // fourth argument. The other kinds get waveNum and healthFact.
                if (waveNum > 5)
                    zombies.Add(new ZombieBasic(zomTex, GetRandomLocation(walls, wallsPos, (int)size.X, (int)size.Y), rnd, 2 + healthFact, waveNum));
                else
                    zombies.Add(new ZombieBasic(zomTex, GetRandomLocation(walls, wallsPos, (int)size.X, (int)size.Y), rnd, 1 + healthFact, waveNum));
            }
            else if (type == 1)
                zombies.Add(new ZombieSkeleton(skelTex, GetRandomLocation(walls, wallsPos, (int)size.X, (int)size.Y), rnd, waveNum, healthFact));
            else
                zombies.Add(new ZombieSkelking(superSkelTex, GetRandomLocation(walls, wallsPos, (int)size.X, (int)size.Y), rnd, waveNum, healthFact));
        }
        public int GetEnemyType()
        {
            // EnemyTypeNum picks the mix. 1 and 2 give only that kind, while 3, 5 and 6 split two
            // kinds evenly by the parity of a draw from 0 to 49. 4 gives a third each, and any
            // other value gives kind 0.
            if (currentWave.EnemyTypeNum() == 1)
            {
                return 1;
            }
            else if (currentWave.EnemyTypeNum() == 2)
            {
                return 2;
            }
            else if (currentWave.EnemyTypeNum() == 3)
            {
                int num = rnd.Next(0, 50);
                if (num % 2 == 0)
                    return 0;
                else
                    return 1;
            }
            else if (currentWave.EnemyTypeNum() == 4)
            {
                // Of 0 to 89, the 30 multiples of 3 give kind 2, the 30 other even numbers give
                // kind 1, and the 30 other odd numbers give kind 0.
                int num = rnd.Next(0, 90);
                if (num % 3 == 0)
                    return 2;
                else if (num % 2 == 0)
                    return 1;
                else
                    return 0;
            }
            else if (currentWave.EnemyTypeNum() == 5)
            {
                int num = rnd.Next(0, 50);
                if (num % 2 == 0)
                    return 1;
                else
                    return 2;
            }
            else if (currentWave.EnemyTypeNum() == 6)
            {
                int num = rnd.Next(0, 50);
                if (num % 2 == 0)
                    return 0;
                else
                    return 2;
            }
            return 0;
        }
        public Vector2 GetSize(int enemyType)
        {
            if (enemyType == 1)
                return new Vector2(31, 48);
            else if (enemyType == 2)
                return new Vector2(31, 46);
            else
            return new Vector2(30, 40);
        }
        public void PossibleItemCreate(Vector2 zombieCenter)
        {
            // Only draws of 51 to 54 create an item, a 4 in 100 chance per call.
            int num = rnd.Next(0, 100);
            if (num > 50 && num < 55)
                itemManager.CreateItem(zombieCenter);
        }
        public Vector2 GetRandomLocation(Rectangle[] walls, Vector2[] wallsPos, int width, int height)
        {
            // Only even codes can pass CanSpawnLoc: 0 is above the screen, 2 left of it, 4 below
            // it and 6 right of it. The draw repeats until one passes, so at least one side of the
            // arena must reach far enough off-screen.
            int spawnNum = rnd.Next(0, 8);
            while (!CanSpawnLoc(walls, wallsPos, spawnNum, width, height))
                spawnNum = rnd.Next(0, 8);
        
            if (spawnNum == 0)
                return new Vector2(rnd.Next((int)wallsPos[2].X + walls[2].Width,(int)wallsPos[3].X - width), rnd.Next(height, (int)wallsPos[0].Y * -1 - walls[0].Height - height) * -1);
            if (spawnNum == 2)
                return new Vector2(rnd.Next(width, (int)wallsPos[2].X * -1 - walls[2].Width - width) * -1, rnd.Next((int)wallsPos[0].Y + walls[0].Height, (int)wallsPos[1].Y - height));
            if (spawnNum == 4)
                return new Vector2(rnd.Next((int)wallsPos[2].X + walls[2].Width,(int)wallsPos[3].X - width), rnd.Next(480, (int)wallsPos[1].Y - height));
            
            // Code 6 falls through to here: x runs from 800, the screen's right edge, up to the
            // right wall minus the width, and y lies between the top and bottom walls.
            return new Vector2(rnd.Next(800, (int)wallsPos[3].X - width), rnd.Next((int)wallsPos[0].Y + walls[0].Height, (int)wallsPos[1].Y - height));
        }
        public bool CanSpawnLoc(Rectangle[] walls, Vector2[] wallsPos, int num, int width, int height)
        {
            // A side is refused when its off-screen strip is too narrow, which also keeps the
            // matching Random.Next minimum no greater than its maximum. Example: with the top
            // inner edge at -200 and height 40, -160 >= -40 is false, so code 0 passes and n is
            // drawn from 40 to 159.
            if (num == 1 || num == 3 || num == 5 || num == 7)
                return false;
            if (wallsPos[0].Y + walls[0].Height + height >= -height && num == 0)
                return false;
            if (wallsPos[1].Y <= 480 + height && num == 4)
                return false;
            if (wallsPos[2].X + walls[2].Width + width >= -width && num == 2)
                return false;
            if (wallsPos[3].X <= 800 + width && num == 6)
                return false;
            return true;
        }
        public Vector2 GetRandomLocation2(Rectangle[] walls, Vector2[] wallsPos, int width, int height)
        {
            int buffer1 = rnd.Next(15, 150);
            int buffer2 = rnd.Next(15, 150);
            int spawnNum = rnd.Next(0, 8);
            while (!CanSpawnLoc(walls, wallsPos, spawnNum, width, height))
                spawnNum = rnd.Next(0, 8);
            if(spawnNum == 0)
                return new Vector2(rnd.Next((int)wallsPos[2].X, (int)wallsPos[3].X - width), rnd.Next(0, (int)wallsPos[0].Y * -1 + height) * -1);
            if(spawnNum == 2)
                return new Vector2(rnd.Next(0, (int)wallsPos[2].X * -1 + width) * -1, rnd.Next((int)wallsPos[0].Y, (int)wallsPos[1].Y - height));
            if(spawnNum == 4)
                return new Vector2(rnd.Next((int)wallsPos[2].X, (int)wallsPos[3].X - width), rnd.Next(480, (int)wallsPos[1].Y - height));
            
            return new Vector2(rnd.Next(800, (int)wallsPos[3].X - width), rnd.Next((int)wallsPos[0].Y, (int)wallsPos[1].Y - height));
        }
        public bool CanSpawnLoc2(Rectangle[] walls, Vector2[] wallsPos, int num, int width, int height)
        {
            if (num == 1 || num == 3 || num == 5 || num == 7)
                return false;
            if (wallsPos[0].Y + walls[0].Height + height >= 0 && (num == 0 || num == 1 || num == 7))
                return false;
            if (wallsPos[1].Y <= 480 + height + 5 && (num == 3 || num == 4 || num == 5))
                return false;
            if (wallsPos[2].X + walls[2].Width >= 0 && (num == 1 || num == 2 || num == 3))
                return false;
            if (wallsPos[3].X <= 800 + width + 5 && (num == 5 || num == 6 || num == 7))
                return false;
            return true;
        }
        public void KillAllZombies()
        {
            // Removing at i and stepping i back always takes index 0, so the list empties. Each
            // removal also lowers numSpawned, so cleared zombies spawn again: with 20 in the wave,
            // 15 spawned and 5 alive, the count drops to 10 and 10 more will come.
            for (int i = 0; i < zombies.Count; i++)
            {
                bloodManager.CreateBlood(zombies[i].GetCenter());
                zombies.RemoveAt(i);
                numSpawned--;
                i--;
            }
            soundbank.PlayCue("KillAll");
        }
        public int MaxWave()
        {
            return waves.GetMaxWave();
        }
        public void Draw(SpriteBatch sb)
        {
            for (int i = 0; i < zombies.Count; i++)
                zombies[i].Draw(sb);
            itemManager.Draw(sb);
            bloodManager.Draw(sb);
            if (freezeTime > 0)
                sb.Draw(numbers, new Vector2(388, 150), new Rectangle((24 * (3 - int.Parse((freezeTime / 50).ToString().Substring(0, 1)))), 0, 24, 37), Color.White);
        }
    }
}
