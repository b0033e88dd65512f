/*
 * Moves a paddle rectangle within a field whose edges are at 30 and 370: the first constructor
 * makes a horizontal 50x16 paddle moved left and right, and the second makes a vertical 18x40
 * paddle moved up and down by a player or by a simple follower. Each move is applied and then
 * undone if it would cross an edge, so the paddle stops at its last in-range step.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace Sample
{
	class Paddle
	{
		private Rectangle rect;
		private PlayerIndex index;
		private Texture2D tex;

		private int moveNum = 0;

		public Paddle(Texture2D tex, PlayerIndex index)
		{
			rect = new Rectangle(175, 350, 50, 16);
			this.index = index;
			this.tex = tex;
		}
		public Paddle(Texture2D tex, PlayerIndex index, Vector2 position)
		{
			rect = new Rectangle((int)position.X, (int)position.Y, 18, 40);
			this.index = index;
			this.tex = tex;
		}
		public Rectangle Rect
		{
			get { return rect; }
			set { rect = value; }
		}

		//Pong Control
		public void Control()
		{
			GamePadState pad = GamePad.GetState(index);
			KeyboardState keys = Keyboard.GetState();
			// Only one direction is applied per call, and right wins when both are held. The
			// keyboard is read without a player index, but the pad is read for this paddle's
			// index.
			if (pad.IsButtonDown(Buttons.DPadRight) || pad.IsButtonDown(Buttons.LeftThumbstickRight) ||

				keys.IsKeyDown(Keys.Right))
			{
				rect.X += 5;
				// With a width of 50 the right limit is 320: from X = 320 a step to 325 is undone,
				// leaving 320.
				if (rect.X > 370 - rect.Width)
					rect.X -= 5;
			}
			else if (pad.IsButtonDown(Buttons.DPadLeft) || pad.IsButtonDown(Buttons.LeftThumbstickLeft) ||
				keys.IsKeyDown(Keys.Left))
			{
				rect.X -= 5;
				if (rect.X < 30)
					rect.X += 5;
			}
		}
		public void Update()
		{
			Control();
		}

		//Tennis Ball
		public void TennisControls()
		{
			GamePadState pad = GamePad.GetState(index);
			KeyboardState keys = Keyboard.GetState();

			if (pad.IsButtonDown(Buttons.DPadDown) || pad.IsButtonDown(Buttons.LeftThumbstickDown) ||

				keys.IsKeyDown(Keys.Down))
			{
				rect.Y += 5;
				if (rect.Y > 370 - rect.Height)
					rect.Y -= 5;
			}
			else if (pad.IsButtonDown(Buttons.DPadUp) || pad.IsButtonDown(Buttons.LeftThumbstickUp) ||
				keys.IsKeyDown(Keys.Up))
			{
				rect.Y -= 5;
				if (rect.Y < 30)
					rect.Y += 5;
			}
		}
		/// <summary>
		/// Follows rect2's vertical center when the gap between the centers is more than 10 pixels,
		/// and holds still inside that band. moveNum is a three-step momentum counter: positive
		/// values mean steps down and negative values mean steps up, and a run in progress finishes
		/// its cycle before the paddle reverses. For example, at moveNum 1 with the target above,
		/// the paddle still steps down to 2, then to 3 (which resets to 0), and only then starts
		/// moving up.
		/// </summary>
		public void TennisAIControls(Rectangle rect2)
		{
			int controlType = 0;

			if (rect.Y + rect.Height / 2 - (rect2.Y + rect2.Height / 2) < -10)
				controlType = 1;
			else if (rect.Y + rect.Height / 2 - (rect2.Y + rect2.Height / 2) > 10)
				controlType = 2;

			if (controlType == 1)
			{
				if (moveNum == -1 || moveNum == -2)
				{
					moveNum--;
					if (moveNum == -3)
						moveNum = 0;

					rect.Y -= 4;
					if (rect.Y < 30)
						rect.Y += 4;
				}
				else
				{
					moveNum++;
					if (moveNum == 3)
						moveNum = 0;
					
					rect.Y += 4;
					if (rect.Y > 370 - rect.Height)
						rect.Y -= 4;
				}
			}
			if (controlType == 2)
			{
				if (moveNum == 1 || moveNum == 2)
				{
					moveNum++;
					if (moveNum == 3)
						moveNum = 0;

					rect.Y += 4;
					if (rect.Y > 370 - rect.Height)
						rect.Y -= 4;
				}
				else
				{
					moveNum--;
					if (moveNum == -3)
						moveNum = 0;

					rect.Y -= 4;
					if (rect.Y < 30)
						rect.Y += 4;
				}
			}
		}

		public void Draw(SpriteBatch sb)
		{
			sb.Draw(tex, rect, Color.White);
		}
	}
}
