/*
 * Moves a flapping character: velocity is added to the position each frame, gravity is added every
 * few frames, and the sprite tilts with its vertical speed. The first Update call gives an upward
 * start of -5 and sets the gravity step through UpdateNum. getBirdRect builds an axis-aligned
 * collision box around the rotated texture, and Draw centers the sprite on position, so the drawn
 * sprite and the box line up.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Sample
{
	class FlappyChar : FlappySprites
	{
		private PlayerIndex index;
		private KeyboardState prevKey = Keyboard.GetState(PlayerIndex.One);
		private GamePadState prevPad = GamePad.GetState(PlayerIndex.One);
		/// <summary>
		/// Frame counter for gravity: velocity.Y gains fallingNum once every dropAt (3) frames.
		/// </summary>
		private int countPhysics = 0;
		private int dropAt = 3;

		private int aniCount = 0;

		private bool flyUp = false;

		private bool first = false;

		private int type = 0;

		private float num = 0, fallingNum = 0;

		public FlappyChar(Texture2D tex, Vector2 pos, PlayerIndex index)
			: base(tex, pos)
		{
			this.index = index;
		}

		public PlayerIndex Index
		{
			get { return index; }
			set { index = value; }
		}
		public Texture2D Tex1
		{
			get { return texture; }
			set { texture = value; }
		}
		public float NUM
		{
			get { return num; }
			set { num = value; }
		}
		public bool useTex
		{
			get { return aniCount > 8; }
		}
		public int Type
		{
			get { return type; }
			set { type = value; }
		}

		public void Update(bool birdDie)
		{
			if (!first)
			{
				velocity = new Vector2(0.0f, -5);
				first = true;

				UpdateNum();
			}

			// The top is held at y = 0, but the upward velocity is kept, so the character can stay
			// pinned at the top until gravity turns it.
			position += velocity;
			if (position.Y < 0.0f)
				position.Y = 0.0f;

			countPhysics++;
			if (countPhysics == dropAt)
			{
				velocity += new Vector2(0, fallingNum);
				countPhysics = 0;
			}

			// Tilt is velocity.Y shifted by -2.6, clamped to [-3.8, 9.0] and divided by 10, which
			// gives radians in [-0.38, 0.9]. For example, the starting speed of -5 gives -7.6,
			// which is clamped to -3.8 and becomes -0.38.
			float rot = velocity.Y;
			rot -= 2.6f;

			if (rot < -3.8f)
				rot = -3.8f;
			if (rot > 9.0f)
				rot = 9.0f;

			rotation = rot/10;

			base.Update();
		}

		public void UpdateNum()
		{
			num = 7;
			fallingNum = 1.05f;
		}

		//Rectangle
		public Rectangle getBirdRect()
		{
			Texture2D tempTex = Tex1;

			Vector2 birdCenter = new Vector2(tempTex.Width / 2, tempTex.Height / 2);

			// The texture is moved so its center sits at the origin, rotated, and then moved to
			// Position, which matches how Draw places the sprite.
			Matrix m =
				Matrix.CreateTranslation(new Vector3(-birdCenter, 0)) * Matrix.CreateRotationZ(Rotation) *
				Matrix.CreateTranslation(new Vector3(Position, 0));

			return CalculateBoundingRectangle(new Rectangle(0, 0, tempTex.Width, tempTex.Height), m);
		}
		/// <summary>
		/// Transforms all four corners and takes their component-wise min and max, so a rotated
		/// rectangle gets the smallest axis-aligned box that holds it. The float values are
		/// truncated to int.
		/// </summary>
		public static Rectangle CalculateBoundingRectangle(Rectangle rectangle, Matrix transform)
		{
			Vector2 topLeft = new Vector2(rectangle.Left, rectangle.Top);
			Vector2 topRight = new Vector2(rectangle.Right, rectangle.Top);
			Vector2 bottomLeft = new Vector2(rectangle.Left, rectangle.Bottom);
			Vector2 bottomRight = new Vector2(rectangle.Right, rectangle.Bottom);

			Vector2.Transform(ref topLeft, ref transform, out topLeft);
			Vector2.Transform(ref topRight, ref transform, out topRight);
			Vector2.Transform(ref bottomLeft, ref transform, out bottomLeft);
			Vector2.Transform(ref bottomRight, ref transform, out bottomRight);

			Vector2 min = Vector2.Min(Vector2.Min(topLeft, topRight), Vector2.Min(bottomLeft, bottomRight));
			Vector2 max = Vector2.Max(Vector2.Max(topLeft, topRight), Vector2.Max(bottomLeft, bottomRight));

			return new Rectangle((int)min.X, (int)min.Y, (int)(max.X - min.X), (int)(max.Y - min.Y));
		}

		/// <summary>
		/// Unlike the base Draw, which uses center, this draws at position with the origin at the
		/// texture middle, so position is the sprite's midpoint here.
		/// </summary>
		public void Draw(SpriteBatch spriteBatch, bool paused)
		{
			spriteBatch.Draw(texture, position, null, Color.White, rotation, origin, 1.0f, SpriteEffects.None, 0f);
		}
	}
}
