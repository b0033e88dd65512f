/*
 * Abstract base for a selectable screen that holds its textures, player index and font. Quit sets
 * a flag that makes SuperDraw skip drawing, and subclasses override Update, Draw, CanPause and
 * getNumber.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Sample
{
	abstract class GameScreen
	{
		protected Texture2D[] texs;
		protected PlayerIndex playerIndex;

		protected SpriteFont font;

		private bool quitting = false; 

		public GameScreen(Texture2D[] texs, PlayerIndex index, SpriteFont font)
		{
			this.texs = texs;
			this.playerIndex = index;
			this.font = font;

			quitting = false;
		}

		public virtual void Update()
		{ }

		public virtual int getNumber()
		{
			return 0;
		}

		public void Quit()
		{
			quitting = true;
		}

		public bool isQuiting()
		{
			return quitting;
		}

		/// <summary>
		/// Starts true; subclasses use it to hold the screen on its first title page until it is
		/// cleared.
		/// </summary>
		protected bool superTitle = true;
		public void SuperDraw(SpriteBatch sb)
		{
			if (quitting) return;
			Draw(sb);
		}
		public virtual bool CanPause()
		{
			return false;
		}
		public virtual void Draw(SpriteBatch sb)
		{ }

	}
}
