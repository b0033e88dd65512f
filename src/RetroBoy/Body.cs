/*
 * Each update moves this sprite onto the given sprite's position, then runs the base sprite update
 * so its derived state follows.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Sample
{
    class Body : Sprite
    {
        public Body(Texture2D texture, Vector2 pos)
            : base(texture, pos)
        {

        }

        public void Update(Sprite body)
        {
            position = body.Position;

            base.Update();
        }
    }
}
