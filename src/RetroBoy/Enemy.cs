using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Sample
{
    //An enemy of the Spaceship formation: Enemy1 and Enemy2 give it its dive
    class Enemy
    {
        protected Texture2D tex;
        protected Texture2D bulletTex;

        protected Vector2 pos;
        protected Vector2 futurePos;

        protected bool attack = false;
        protected bool moveBackToPosition = false;

        //The formation sways 20 pixels either side of where it started, a pixel every other
        //frame, so that a returning enemy, moving 2 pixels a frame, can settle into its place
        int swayTimer = 40;
        bool swayRight = true;

        Bullet shot;

        public Enemy(Texture2D tex, Vector2 pos, Texture2D bulletTex)
        {
            this.tex = tex;
            this.pos = pos;
            this.bulletTex = bulletTex;

            // futurePos starts at the spawn point and is the enemy's place in the formation.
            futurePos = pos;
        }

        public virtual void Update()
        {
            MoveNormal();
        }

        //The idle move in the formation
        public void MoveNormal()
        {
            MoveForFuturePos();
            pos = futurePos;
        }

        //Keeps the enemy's place in the formation moving while it is away
        public void MoveForFuturePos()
        {
            swayTimer++;
            if (swayTimer % 2 == 0)
            {
                if (swayRight)
                    futurePos.X += 1;
                else
                    futurePos.X -= 1;
            }

            if (swayTimer == 80)
            {
                swayTimer = 0;
                swayRight = !swayRight;
            }
        }

        public void Shoot()
        {
            // Fires from the bottom centre of the sprite. Only one shot is held, and calling again
            // before getShot replaces it.
            shot = new Bullet(bulletTex, new Vector2(pos.X + tex.Width / 2, pos.Y + tex.Height));
        }

        public bool Shot()
        {
            return shot != null;
        }

        public Bullet getShot()
        {
            // Hands the shot over once and clears it, so Shot() is false until the next Shoot.
            Bullet temp = shot;

            shot = null;

            return temp;
        }

        public bool canAttack()
        {
            // An enemy already diving or returning to its place cannot be sent again, and Attack
            // ignores it.
            return !attack && !moveBackToPosition;
        }

        public void Attack()
        {
            if (canAttack())
                attack = true;
        }

        public Rectangle getRect()
        {
            return new Rectangle((int)pos.X, (int)pos.Y, tex.Width, tex.Height);
        }

        public void Draw(SpriteBatch sb)
        {
            sb.Draw(tex, pos, Color.White);
        }
    }
}
