/*
 * Enemy variant whose Update picks one of three modes from the inherited flags: a zigzag dive
 * while attacking, a stepwise return to futurePos afterwards, or normal movement otherwise. The
 * dive ends by wrapping the enemy to the top and switching to the return mode.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Sample
{
    class Enemy2 : Enemy
    {
        /// <summary>
        /// Current sideways direction of the dive; it flips every 10 attack frames.
        /// </summary>
        bool left = false;
        int atkTimer = 0;
        public Enemy2(Texture2D tex, Vector2 pos, Texture2D bulletTex)
            : base(tex, pos, bulletTex)
        {
        }

        public override void Update()
        {
            if (attack)
            {
                AttackMove();
                MoveForFuturePos();
            }
            else if (moveBackToPosition)
            {
                MoveBack();
                MoveForFuturePos();
            }
            else
                MoveNormal();
        }

        public void AttackMove()
        {
            atkTimer++;
            pos.Y += 3;

            if (left)
            {
                pos.X -= 2;
            }
            else
            {
                pos.X += 2;
            }

            // The direction flips every 10 frames, so each zigzag leg is 10 frames at 2 px, 20 px
            // sideways, while the enemy falls 30 px.
            if (atkTimer == 10)
            {
                atkTimer = 0;
                left = !left;
            }

            // Once past Y 400, the enemy reappears just above the top at -35 and switches from the
            // dive to the return.
            if (pos.Y > 400)
            {
                pos.Y = -35;

                attack = false;
                moveBackToPosition = true;
            }
        }

        public void MoveBack()
        {
            if (pos.X < futurePos.X)
            {
                pos.X += 2;
            }
            else if (pos.X > futurePos.X)
            {
                pos.X -= 2;
            }

            if (pos.Y < futurePos.Y)
            {
                pos.Y += 2;
            }
            else if (pos.Y > futurePos.Y)
            {
                pos.Y -= 2;
            }

            // The 2 px steps leave a 1 px gap when the distance is odd. For example, X 103 toward
            // 100 steps to 101, and this nudge lands it on 100 so the equality check below can
            // pass. Only one axis is nudged per call.
            if (pos.X - 1 == futurePos.X)
            {
                pos.X -= 1;
            }
            else if (pos.X + 1 == futurePos.X)
            {
                pos.X += 1;
            }
            else if (pos.Y - 1 == futurePos.Y)
            {
                pos.Y -= 1;
            }
            else if (pos.Y + 1 == futurePos.Y)
            {
                pos.Y += 1;
            }

            if (pos == futurePos)
                moveBackToPosition = false;
        }
    }
}
