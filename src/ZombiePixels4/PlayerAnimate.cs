/*
 * Chooses which 50×50 cell of a player sprite sheet to draw. The row comes from the aim angle and
 * the column from a frame counter. Characters listed in setAlwaysAnimate cycle frames 0 and 1
 * continuously; the others cycle frames 1 and 2 while moving and go back to frame 0 on Reset.
 * getRect also sets flip, so callers must read flip after calling it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace ZombiePixels4
{
    class PlayerAnimate
    {
        int playerNum;

        public int frameNum = 0;
        public int timer = 0;
        public int maxTime = 10;

        bool moving = false;

        public SpriteEffects flip = SpriteEffects.None;

        public bool alwaysAnimate = false;

        public PlayerAnimate(int playerNum)
        {
            this.playerNum = playerNum;

            setAlwaysAnimate();
        }
        public void setAlwaysAnimate()
        { 
            if (playerNum == 0 || playerNum == 1 || playerNum == 4 || playerNum == 5 || playerNum == 8 || playerNum == 10 )
                alwaysAnimate = true;
        }

        public void Reset()
        {
            frameNum = 0;
            timer = 0;
            moving = false;
        }

        public void Update()
        {
            if (alwaysAnimate)
                UpdateAlwaysAnimate();
            else UpdateAnimate();
        }
        public void UpdateAnimate()
        {
            // The first update after a Reset jumps from rest frame 0 to frame 1.
            if (!moving)
                frameNum = 1;

            timer++;

            // timer must exceed maxTime, so with maxTime 10 each frame shows for 11 updates.
            if (timer > maxTime)
            {
                timer = 0;

                frameNum++;
                if (frameNum == 3)
                    frameNum = 1;
            }

            moving = true;
        }
        
        public void UpdateAlwaysAnimate()
        {
            timer++;

            if (timer > maxTime)
            {
                timer = 0;
                frameNum++;

                if (frameNum == 2)
                    frameNum = 0;
            }

            moving = true;
        }
        public int Direction(float direction)
        {
            float newDirection = ToDegrees(direction);

            if (newDirection < 0)
                newDirection += 360;

            // Angles are first brought into 0 to 360. For example, pi/2 becomes 90 and returns 1,
            // while exactly 315 falls through and returns 2.
            if (newDirection < 45 || newDirection > 315)
                return 3; //face right
            else if (newDirection >= 45 && newDirection < 135)
                return 1; //face down
            else if (newDirection >= 135 && newDirection < 225)
                return 0; //face left
            else
                return 2; //face up
        }

        public float ToDegrees(float radians)
        {
            return (180 / MathHelper.Pi) * radians;
        }
        public Rectangle getRect(float direction)
        {
            int dir = Direction(direction);

            flip = SpriteEffects.None;

            // Code 2 has no row of its own; it reuses row 1 mirrored.
            if (dir == 2)
            {
                flip = SpriteEffects.FlipHorizontally;
                dir = 1;
            }

            if (alwaysAnimate)
                return new Rectangle(frameNum * 50, dir * 50, 50, 50);
            else
                return new Rectangle(frameNum * 50, dir*50, 50, 50);
        }
    }
}
