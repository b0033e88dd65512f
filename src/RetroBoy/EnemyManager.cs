/*
 * Runs the enemy side of a shooter: a grid of enemies, the shots they fire and the explosions left
 * behind. Reset empties all three lists and builds one of four 8-by-4 formations, and the
 * constructor calls it, so a new manager starts with a full grid. Each frame Update moves the
 * enemies and tests them against the ship and the player's bullets, then ages explosions, then
 * moves enemy shots and tests them against the ship. Kills feed a score that getScore hands out
 * and clears.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Sample
{
    class EnemyManager
    {
        List<Enemy> enemies = new List<Enemy>();
        List<Bullet> enemyBullets = new List<Bullet>();
        List<Explode> explosions = new List<Explode>();

        Texture2D tex;
        Texture2D tex2;
        Texture2D explodeTex;
        Texture2D bulletTex;

        int score = 0;

        int enemyAtkTimer = 0;

        Random rndGen = new Random();

        SoundBank soundBank;

        public EnemyManager(Texture2D tex, Texture2D tex2, Texture2D explodeTex, Texture2D bulletTex, SoundBank soundBank)
        {
            this.tex = tex;
            this.tex2 = tex2;
            this.explodeTex = explodeTex;
            this.bulletTex = bulletTex;

            this.soundBank = soundBank;
            
            Reset();
        }

        /// <summary>
        /// Hands out the points earned since the last call and zeroes the store, so each kill is
        /// paid once; a negative total comes back as 0 and is cleared as well.
        /// </summary>
        public int getScore()
        {
            int temp = score;

            score = 0;

            if (temp < 0)
                return 0;

            return temp;
        }

        public bool Won()
        {
            return enemies.Count == 0 && enemyBullets.Count == 0;
        }

        /// <summary>
        /// Enemies go first, so a shot fired this frame is already in enemyBullets when
        /// UpdateBullets moves and tests it.
        /// </summary>
        public void Update(List<Bullet> bullets, int level, PlayerShip ship)
        {
            UpdateEnemies(bullets, level, ship);

            UpdateExplosions();

            UpdateBullets(ship);
        }

        /// <summary>
        /// Each enemy shot is moved and then removed, either on hitting a living ship (Die cue,
        /// ship killed) or when its own Kill reports it done; the step back after RemoveAt keeps
        /// the shot that slides into slot i from being skipped.
        /// </summary>
        public void UpdateBullets(PlayerShip ship)
        {
            for (int i = 0; i < enemyBullets.Count; ++i)
            {
                enemyBullets[i].EnemyUpdate();

                if (ship.Alive() && enemyBullets[i].getRect().Intersects(ship.GetRect()))
                {
                    soundBank.PlayCue("Die");

                    ship.Die();

                    enemyBullets.RemoveAt(i);

                    --i;
                }
                else if (enemyBullets[i].Kill())
                {
                    enemyBullets.RemoveAt(i);

                    --i;
                }
            }
        }

        public void UpdateEnemies(List<Bullet> bullets, int level, PlayerShip ship)
        {
            // The wait between attacks shrinks by 2 calls per level with a floor of 45: level 5
            // gives 65, level 10 gives 55, and every level from 15 up gives 45.
            int timing = 75 - (level * 2);

            if (timing < 45)
                timing = 45;

            // 99 means no enemy was picked this call; it can never match an index, as each
            // formation adds 32 enemies to an emptied list.
            int attackingShip = 99;

            enemyAtkTimer++;

            if (enemyAtkTimer > timing && enemies.Count > 0 && ship.Alive())
            {
                int count = 0;

                // Draws random indices until one reports canAttack, stopping after the sixth draw
                // with the last index drawn; the loop always runs at least once, so the timer
                // always restarts.
                while (attackingShip == 99 || !enemies[attackingShip].canAttack())
                {
                    count++;

                    attackingShip = rndGen.Next(0, enemies.Count);

                    enemyAtkTimer = 0;

                    if (count == 6)
                    {
                        break;
                    }
                }
            }

            for (int i = 0; i < enemies.Count; ++i)
            {
                // An enemy touching a living ship kills both; it explodes and is removed without
                // moving, firing or being tested against bullets this frame.
                if (ship.Alive() && enemies[i].getRect().Intersects(ship.GetRect()))
                {
                    ship.Die();

                    // The explosion sits at the enemy's centre: a rectangle at X 100 with width 30
                    // gives X 115, with odd sizes halved by integer division.
                    explosions.Add(new Explode(explodeTex, new Vector2(enemies[i].getRect().X + (enemies[i].getRect().Width / 2), enemies[i].getRect().Y + (enemies[i].getRect().Height / 2))));

                    enemies.RemoveAt(i);

                    soundBank.PlayCue("Die");

                    --i;
                }
                else
                {
                    if (attackingShip == i)
                        enemies[i].Attack();

                    enemies[i].Update();

                    if (enemies[i].Shot())
                        enemyBullets.Add(enemies[i].getShot());

                    // The first player bullet overlapping this enemy gets Kill(true), and the
                    // enemy explodes, is removed and scores 5; the break matters because slot i no
                    // longer holds this enemy.
                    for (int j = 0; j < bullets.Count; ++j)
                    {
                        if (enemies[i].getRect().Intersects(bullets[j].getRect()))
                        {
                            explosions.Add(new Explode(explodeTex, new Vector2(enemies[i].getRect().X + (enemies[i].getRect().Width / 2), enemies[i].getRect().Y + (enemies[i].getRect().Height / 2))));

                            bullets[j].Kill(true);

                            enemies.RemoveAt(i);

                            soundBank.PlayCue("Die");

                            --i;

                            score += 5;

                            break;
                        }
                    }
                }
            }
        }

        public void UpdateExplosions()
        {
            for (int i = 0; i < explosions.Count; ++i)
            {
                if (explosions[i].Kill())
                {
                    explosions.RemoveAt(i);
                    --i;
                }
            }
        }

        /// <summary>
        /// Rebuilds the grid from nothing and restarts the attack timer; the score is left
        /// untouched.
        /// </summary>
        public void Reset()
        {
            enemies.Clear();
            enemyBullets.Clear();
            explosions.Clear();

            enemyAtkTimer = 0;

            // Next(0, 20) yields 0 to 19, so each formation has a one-in-four chance.
            int formation = rndGen.Next(0, 20);

            // 0-4
            if (formation < 5)
            {
                CreateEnemyPattern1();
            }
            // 5-9
            else if (formation < 10)
            {
                CreateEnemyPattern2();
            }
            // 10-14
            else if (formation < 15)
            {
                CreateEnemyPattern3();
            }
            // 15-19
            else
            {
                CreateEnemyPattern4();
            }
        }

        /// <summary>
        /// Every formation is 8 columns (i) by 4 rows (j) at X 45 to 325 in steps of 40 and Y 30 to
        /// 120 in steps of 30, added column by column so an enemy's list index starts as i * 4 + j;
        /// here rows 0 and 2 are Enemy1.
        /// </summary>
        public void CreateEnemyPattern1()
        {
            for (int i = 0; i < 8; ++i)
            {
                for (int j = 0; j < 4; ++j)
                {
                    if (j % 2 == 0)
                        enemies.Add(new Enemy1(tex, new Vector2(45 + (i * 40), 30 + (j * 30)), bulletTex));
                    else
                        enemies.Add(new Enemy2(tex2, new Vector2(45 + (i * 40), 30 + (j * 30)), bulletTex));
                }
            }
        }

        /// <summary>
        /// Enemy2 appears only where column and row are both odd, giving 8 Enemy2 among 24 Enemy1.
        /// </summary>
        public void CreateEnemyPattern2()
        {
            for (int i = 0; i < 8; ++i)
            {
                for (int j = 0; j < 4; ++j)
                {
                    if (i % 2 == 0 || j % 2 == 0)
                        enemies.Add(new Enemy1(tex, new Vector2(45 + (i * 40), 30 + (j * 30)), bulletTex));
                    else
                        enemies.Add(new Enemy2(tex2, new Vector2(45 + (i * 40), 30 + (j * 30)), bulletTex));
                }
            }
        }

        /// <summary>
        /// Checkerboard: slot (0, 0) is Enemy1 and (1, 0) is Enemy2.
        /// </summary>
        public void CreateEnemyPattern3()
        {
            for (int i = 0; i < 8; ++i)
            {
                for (int j = 0; j < 4; ++j)
                {
                    if ((i + j) % 2 == 0)
                        enemies.Add(new Enemy1(tex, new Vector2(45 + (i * 40), 30 + (j * 30)), bulletTex));
                    else
                        enemies.Add(new Enemy2(tex2, new Vector2(45 + (i * 40), 30 + (j * 30)), bulletTex));
                }
            }
        }

        public void CreateEnemyPattern4()
        {
            for (int i = 0; i < 8; ++i)
            {
                for (int j = 0; j < 4; ++j)
                {
                    if (i % 2 == 0)
                        enemies.Add(new Enemy1(tex, new Vector2(45 + (i * 40), 30 + (j * 30)), bulletTex));
                    else
                        enemies.Add(new Enemy2(tex2, new Vector2(45 + (i * 40), 30 + (j * 30)), bulletTex));
                }
            }
        }

        /// <summary>
        /// Shots are submitted first and explosions last, so in submission order explosions cover
        /// enemies and enemies cover shots.
        /// </summary>
        public void Draw(SpriteBatch sb)
        {
            for (int i = 0; i < enemyBullets.Count; ++i)
                enemyBullets[i].Draw(sb);

            for (int i = enemies.Count - 1; i > -1; --i)
                enemies[i].Draw(sb);

            for (int i = 0; i < explosions.Count; ++i)
                explosions[i].Draw(sb);
        }
    }
}
