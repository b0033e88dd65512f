/*
 * Spawns, moves and removes asteroids for the shooter screen, and turns bullet hits and ship
 * collisions into explosions, sound cues and a running score. Each Update first resolves
 * collisions for the existing asteroids, then drops finished explosions, then may spawn one
 * asteroid, so a new asteroid is first moved on the next frame. getScore drains the score tally,
 * and Reset clears both lists and the spawn timer but leaves the tally.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace Sample
{
	class AsteroidManager
	{
		private Texture2D tex;
		private Texture2D explodeTex;

		private SoundBank soundBank;

		private List<Asteroid> asteroids = new List<Asteroid>();
		private List<Explode> explosions = new List<Explode>();

		/// <summary>
		/// Frames counted since the last spawn; compared against maxTime, which is re-rolled after
		/// each spawn.
		/// </summary>
		private int createTimer = 0;
		private int maxTime = 75;

		private Random rndGen = new Random();

		/// <summary>
		/// Net points since the last getScore call: plus 5 per bullet hit and minus 2 per asteroid
		/// whose own Kill() reports true, so it can go negative.
		/// </summary>
		private int score = 0;

		public AsteroidManager(Texture2D tex, Texture2D explodeTex, SoundBank soundBank)
		{
			this.tex = tex;
			this.explodeTex = explodeTex;
			this.soundBank = soundBank;
		}

		/// <summary>
		/// Hands out the tally and zeroes it, so the caller adds each point only once; a negative
		/// tally such as -4 is reported as 0 but is still cleared.
		/// </summary>
		public int getScore()
		{
			int temp = score;
			score = 0;
			if (temp < 0)
				return 0;
			return temp;
		}
		public void Update(int lvl, List<Bullet> bullets, PlayerShip ship, bool wonLevel)
		{
			UpdateCurrent(bullets, ship, wonLevel);
			UpdateExplosions();
			CreateNew(lvl, wonLevel);
		}

		public void UpdateExplosions()
		{
			for (int i = 0; i < explosions.Count; i++)
			{
				if (explosions[i].Kill())
				{
					explosions.RemoveAt(i);
					i--;
				}
			}
		}
		/// <summary>
		/// Indices go back by one after each RemoveAt so the element that slides into slot i is not
		/// skipped. Once the level is won, the ship can no longer be hit.
		/// </summary>
		public void UpdateCurrent(List<Bullet> bullets, PlayerShip ship, bool wonLevel)
		{
			for (int i = 0; i < asteroids.Count; i++)
			{
				//Check if Ship has been destroyed
				if (ship.Alive() && asteroids[i].getRect().Intersects(ship.GetRect()) && !wonLevel)
				{
					ship.Die();
					// The explosion is placed at the asteroid rectangle's center.
					explosions.Add(new Explode(explodeTex, new Vector2(asteroids[i].getRect().X + asteroids[i].getRect().Width / 2, asteroids[i].getRect().Y + asteroids[i].getRect().Height / 2)));
					asteroids.RemoveAt(i);
					soundBank.PlayCue("Die");
					i--;
					continue;
				}


				asteroids[i].Update();
				if (asteroids[i].Kill())
				{
					asteroids.RemoveAt(i);
					i--;
					score -= 2;
				}
				else
				{
					// Only the first bullet that overlaps scores; the break leaves the loop
					// because slot i has just been removed.
					for (int x = 0; x < bullets.Count; x++)
					{
						if (asteroids[i].getRect().Intersects(bullets[x].getRect()))
						{
							explosions.Add(new Explode(explodeTex, new Vector2(asteroids[i].getRect().X + asteroids[i].getRect().Width / 2, asteroids[i].getRect().Y + asteroids[i].getRect().Height / 2)));
							bullets[x].Kill(true);
							soundBank.PlayCue("Die");
							asteroids.RemoveAt(i);
							i--;
							score += 5;
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Spawning happens only from level 2 on, and stops once the level is won.
		/// </summary>
		public void CreateNew(int lvl, bool wonLevel)
		{
			if (lvl > 1 && !wonLevel)
			{
				// The upper bound for the spawn gap shrinks 25 frames per level: level 3 gives
				// 350, and from level 16 on (400 - 375 = 25) it is held at 45.
				int max = 400 - (25 * (lvl - 1));
				if (max < 45)
					max = 45;

				createTimer++;
				if (createTimer > maxTime)
				{
					createTimer = 0;
					// A roll of 25 or less becomes 30, so the gap between spawns is at least 30
					// frames.
					maxTime = rndGen.Next(0, max);
					if (maxTime <= 25)
						maxTime = 30;

					asteroids.Add(new Asteroid(tex, rndGen.Next(0, 400), rndGen.Next(1, 4), rndGen.Next(10, 25)));
				}
			}
		}
		public void Reset()
		{
			asteroids.Clear();
			explosions.Clear();

			createTimer = 0;
			maxTime = 75;
		}

		public void Draw(SpriteBatch sb)
		{
			for (int i = 0; i < asteroids.Count; i++)
				asteroids[i].Draw(sb);
			for (int i = 0; i < explosions.Count; i++)
				explosions[i].Draw(sb);
		}
	}
}
