/*
 * Holds a 10×10 ball's rectangle and velocity, and moves it one step per call. It bounces off
 * fixed walls: Update bounces off the top and the two sides, while UpdateTennis bounces off the
 * top and bottom only. Either method sets Dead once the ball's top reaches 425, and the owning
 * screen reacts to that flag.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Sample
{
    class Ball
    {
        private Rectangle rect;
        private Texture2D tex;
        /// <summary>
        /// Added to the rectangle each step after truncation to int, so fractional parts never move
        /// the ball.
        /// </summary>
        private Vector2 velocity;
        private bool dead = false;
        /// <summary>
        /// Starts at (175, 200) and moves straight down 3 pixels per step.
        /// </summary>
        public Ball(Texture2D tex)
        {
            rect = new Rectangle(175, 200, 10, 10);
            this.tex = tex;
            velocity = new Vector2(0, 3);
        }
        /// <summary>
        /// Starts at the given position and moves right 3 pixels per step.
        /// </summary>
        public Ball(Texture2D tex, Vector2 position)
        {
            rect = new Rectangle((int)position.X, (int)position.Y, 10, 10);
            this.tex = tex;
            velocity = new Vector2(3, 0);
        }

        public Rectangle Rect
        {
            get { return rect; }
            set { rect = value; }
        }

        public bool Dead
        {
            get { return dead;  }
            set { dead = value; }
        }

        public Vector2 Velocity
        {
            get { return velocity; }
            set { velocity = value; }
        }

        public void Update()
        {
            if (rect.Y < 425)
            {
                rect.Y += (int)velocity.Y;
                rect.X += (int)velocity.X;

                // Flipping and then adding the velocity twice pushes the ball back past the edge:
                // Y 30 with speed -3 becomes speed 3, then 33, then 36.
                if (rect.Y < 32)
                {
                    velocity.Y = -velocity.Y;
                    rect.Y += (int)velocity.Y;
                    rect.Y += (int)velocity.Y;
                }
                // 32 and 368 are the inner edges of the side walls, so the right test subtracts
                // the ball's width.
                if (rect.X < 32 || rect.X > 368 - rect.Width)
                {
                    velocity.X = -velocity.X;
                    rect.X += (int)velocity.X;
                    rect.X += (int)velocity.X;
                }
            }
            else
                dead = true;
        }
        public void UpdateTennis()
        {
            if (rect.Y < 425)
            {
                rect.Y += (int)velocity.Y;
                rect.X += (int)velocity.X;

                // Both edges are checked in one test, and the Y speed is reversed whichever edge
                // is crossed.
                if (rect.Y < 34|| rect.Y > 366 - rect.Width)
                {
                    velocity.Y = -velocity.Y;
                    rect.Y += (int)velocity.Y;
                    rect.Y += (int)velocity.Y;
                }
            }
            else
                dead = true;
        }

        public void Draw(SpriteBatch sb)
        {
            sb.Draw(tex, rect, Color.White);
        }
    }
}
