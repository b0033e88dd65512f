/*
 * Runs an asteroid-and-enemy shooter as one screen, moving through a splash page, a title page,
 * play, level-complete and game-over states. Update sends input either to TitleControls or to
 * ShipController, then advances the ship, the asteroids and the enemies, and adds the managers'
 * scores once the level is won. The previous pad and keyboard states saved at the end of each
 * handler give press-edge detection, so exactly one handler must run per frame. Draw overlays the
 * state panels on top of the game.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace Sample
{
	class Spaceship : GameScreen
	{
		private GamePadState prevpad;
		private KeyboardState prevKey = Keyboard.GetState();

		private PlayerShip playerShip;

		private AsteroidManager asteroids;
		private EnemyManager enemies;

		private int lvl = 1, score = 0, highScore;

		/// <summary>
		/// Title page shown after the splash page and after each game over.
		/// </summary>
		private bool title = true;
		private int titleTimer = 0;
		private SoundBank soundBank;

		public Spaceship(Texture2D[] texs, PlayerIndex index, SpriteFont font, int highScore, SoundBank soundBank)
			: base(texs, index, font)
		{
			this.soundBank = soundBank;

			prevpad = GamePad.GetState(index);

			// The texture array is indexed by fixed slots, with the last two slots reserved for
			// the splash page and its blinking prompt.
			playerShip = new PlayerShip(texs[0], texs[2], texs[4], soundBank);

			asteroids = new AsteroidManager(texs[3], texs[4], soundBank);

			enemies = new EnemyManager(texs[5], texs[6], texs[4], texs[7], soundBank);

			this.highScore = highScore;
		}

		public override void Update()
		{
			if (title || superTitle)
			{
				TitleControls();
				return;
			}

			ShipController();

			playerShip.Update();
			// Asteroids get enemies.Won() before the enemies update on this frame, so a level that
			// ends this frame still lets asteroids act for one frame.
			asteroids.Update(lvl, playerShip.Bullets(), playerShip, enemies.Won());
			enemies.Update(playerShip.Bullets(), lvl, playerShip);
			if (enemies.Won())
				score += enemies.getScore() + asteroids.getScore();

			if (score > highScore)
				highScore = score;
		}
		public void ShipController()
		{
			GamePadState pad = GamePad.GetState(playerIndex);
			KeyboardState keys = Keyboard.GetState();

			if (pad.IsButtonDown(Buttons.DPadRight) || pad.IsButtonDown(Buttons.LeftThumbstickRight) || keys.IsKeyDown(Keys.Right))
				playerShip.Move(1);
			else if (pad.IsButtonDown(Buttons.DPadLeft) || pad.IsButtonDown(Buttons.LeftThumbstickLeft) || keys.IsKeyDown(Keys.Left))
				playerShip.Move(2);

			if (playerShip.GameOver())
			{
				// After a game over, Start or Enter resets everything to level 1 with a score of 0
				// and returns to the title page.
				if (pad.IsButtonDown(Buttons.Start) && prevpad.IsButtonUp(Buttons.Start) ||
					keys.IsKeyDown(Keys.Enter) && prevKey.IsKeyUp(Keys.Enter))
				{
					lvl = 1; score = 0;
					enemies.Reset();
					asteroids.Reset();
					playerShip.Reset();

					title = true;
				}
			}
			else if (enemies.Won())
			{

				// A level is advanced when the pad's Start goes from down to up (on release) or
				// when Enter is pressed. The score carries over.
				if (pad.IsButtonUp(Buttons.Start) && prevpad.IsButtonDown(Buttons.Start) ||
					keys.IsKeyDown(Keys.Enter) && prevKey.IsKeyUp(Keys.Enter))
				{
					lvl++;
					enemies.Reset();
					asteroids.Reset();
					playerShip.Reset();
				}
			}
			else
			{
				if (pad.IsButtonDown(Buttons.A) && prevpad.IsButtonUp(Buttons.A) ||
					keys.IsKeyDown(Keys.A) && prevKey.IsKeyUp(Keys.A))
					playerShip.Shoot();
			}

			// This must run on every call, including the movement-only frames, or the next press
			// edge would be compared against a stale state.
			prevpad = pad;
			prevKey = keys;
		}
		public override bool CanPause()
		{
			// Pausing is allowed only during active play, never on title, won or game-over
			// screens.
			return (!superTitle && !enemies.Won() && !playerShip.GameOver() && !title);
		}
		public void TitleControls()
		{
			GamePadState pad = GamePad.GetState(playerIndex);
			KeyboardState keys = Keyboard.GetState();

			if (superTitle)
			{
				if (pad.IsButtonDown(Buttons.Start) && prevpad.IsButtonUp(Buttons.Start) ||
					keys.IsKeyDown(Keys.Enter) && prevKey.IsKeyUp(Keys.Enter))
				{
					superTitle = false;
					soundBank.PlayCue("Start");
				}
			}
			else if (title)
			{
				// A and B are checked separately, so both can act in the same frame.
				if (pad.IsButtonDown(Buttons.A) && prevpad.IsButtonUp(Buttons.A) ||
					keys.IsKeyDown(Keys.A) && prevKey.IsKeyUp(Keys.A))
				{
					title = false;
				}
				if (pad.IsButtonDown(Buttons.B) && prevpad.IsButtonUp(Buttons.B) ||
					keys.IsKeyDown(Keys.B) && prevKey.IsKeyUp(Keys.B))
				{
					Quit();
				}
			}

			prevpad = pad;
			prevKey = keys;
		}

		public override int getNumber()
		{
			return highScore;
		}

		public override void Draw(SpriteBatch sb)
		{
			//Background
			sb.Draw(texs[1], new Rectangle(0, 0, 400, 400), Color.White);

			playerShip.Draw(sb);
			asteroids.Draw(sb);
			enemies.Draw(sb);			

			//GameOver Text
			if (playerShip.GameOver())
				sb.Draw(texs[11], new Vector2(200 - texs[11].Width / 2, 200 - texs[11].Height / 2), Color.White);

			//Level complete
			if (enemies.Won())
			{
				sb.Draw(texs[8], new Vector2(200 - texs[8].Width / 2, 200 - texs[8].Height / 2 - 50), Color.White);

				// texs[10] is a strip of 30x50 digit cells, and digit d is cut from x = 30 * d.
				// Level 12 draws source x 30 and then x 60, each 30 pixels further right.
				sb.Draw(texs[9], new Vector2(100, 200 - texs[8].Height / 2 + 30), Color.White);

				for (int i = 0; i < lvl.ToString().Length; i++)
					sb.Draw(texs[10], new Vector2((90-3) + texs[9].Width + (i * 30), 200 - texs[8].Height / 2 + 30 - 2), new Rectangle(30 * int.Parse(lvl.ToString().Substring(i, 1)), 0, 30, 50), Color.White);
				for (int i = 0; i < score.ToString().Length; i++)
					sb.Draw(texs[10], new Vector2((90 - 3) + texs[9].Width + (i * 30), 200 - texs[8].Height / 2 + 30 + 32), new Rectangle(30 * int.Parse(score.ToString().Substring(i, 1)), 0, 30, 50), Color.White);
			}

			//Title
			if (title)
			{
				sb.Draw(texs[12], new Rectangle(140, 150, texs[12].Width, texs[12].Height), Color.White);

				sb.Draw(texs[13], new Rectangle(140, 200, texs[13].Width, texs[13].Height), Color.White);

				sb.Draw(texs[14], new Rectangle(140, 250, texs[14].Width, texs[14].Height), Color.White);

				for (int i = 0; i < highScore.ToString().Length; i++)
					sb.Draw(texs[10], new Vector2(140 + i * 30, 280), new Rectangle(30 * int.Parse(highScore.ToString().Substring(i, 1)), 0, 30, 50), Color.White);
			}
			if (superTitle)
			{
				sb.Draw(texs[texs.Length - 1], new Vector2(0.0f), Color.White);

				// titleTimer runs from 0 to 39 and the prompt shows while it is below 30, so it is
				// on for 30 of every 40 Draw calls; the blink rate follows the number of draws.
				titleTimer++;
				if (titleTimer == 40)
					titleTimer = 0;
				if (titleTimer < 30)
					sb.Draw(texs[texs.Length - 2], new Vector2(125, 258), Color.White);
			}
		}
	}
}
