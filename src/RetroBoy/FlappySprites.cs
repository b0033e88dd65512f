/*
 * Base sprite that keeps a texture, a top-left position, velocity and rotation. Update recomputes
 * center as position plus half the texture size, and Draw draws at center with the origin at the
 * texture middle, so rotation turns the sprite around its middle. center is only current after
 * Update runs or Center is set.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Sample
{
	class FlappySprites
	{
		protected Texture2D texture;
		protected Vector2 position;
		protected Vector2 velocity;
		protected Vector2 center;
		protected Vector2 origin;
		protected float rotation;

		public Vector2 Center
		{
			get { return center; }
			set { center = value; }
		}
		public FlappySprites(Texture2D tex, Vector2 pos)
		{
			texture = tex;
			position = pos;
			velocity = Vector2.Zero;

			// Integer halves: a width of 33 gives an offset of 16. The texture must be non-null
			// because its size is read here.
			center = new Vector2(position.X + texture.Width / 2, position.Y + texture.Height / 2);
			origin = new Vector2(texture.Width / 2, texture.Height / 2);
		}
		public Vector2 Position
		{
			get { return position; }
			set { position = value; }
		}
		public float X
		{
			get { return position.X; }
			set { position.X = value; }
		}
		public float Y
		{
			get { return position.Y; }
			set { position.Y = value; }
		}
		public float Rotation
		{
			get { return rotation; }
			set { rotation = value; }
		}
		public Texture2D Texture
		{
			get { return texture; }
			set { texture = value; }
		}
		public Vector2 Origin
		{
			get { return origin; }
			set { origin = value; }
		}
		public Vector2 Velocity
		{
			get { return velocity; }
			set { velocity = value; }
		}

		public virtual void Update()
		{
			center = new Vector2(position.X + texture.Width / 2, position.Y + texture.Height / 2);
		}
		public virtual void Draw(SpriteBatch spriteBatch)
		{
			spriteBatch.Draw(texture, center, null, Color.White, rotation, origin, 1.0f, SpriteEffects.None, 0f);
		}
		public virtual void Draw(SpriteBatch spriteBatch, Color color)
		{
			spriteBatch.Draw(texture, center, null, color, rotation, origin, 1.0f, SpriteEffects.None, 0f);
		}
	}
}
