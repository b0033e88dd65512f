/*
 * Steers a sprite in four directions from the D-pad, left thumbstick or arrow keys; the
 * two-argument Update picks a velocity and the one-argument Update adds it to the position before
 * the base Sprite update.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Sample
{
    class Head : Sprite
    {
        PlayerIndex index;

        public Head(Texture2D texture, Vector2 pos, PlayerIndex playerIndex)
            : base(texture, pos)
        {
            index = playerIndex;
        }

        /// <summary>
        /// Reduces the left thumbstick of the stored player index to a code: 0 up, 1 right, 2 down,
        /// 3 left, 100 none; the stick is read afresh from GamePad rather than from pad.
        /// </summary>
        public int GamePadDirection(GamePadState pad)
        {

            // The dominant axis must also pass 0.35: a stick at (0.5, -0.2) gives 1, at (0.2,
            // -0.3) gives 100, and equal axes always give 100.
            float deadZone = 0.35f;
            int noDirection = 100;

            Vector2 temp = GamePad.GetState(index).ThumbSticks.Left;

            float tempX = Math.Abs(temp.X);
            float tempY = Math.Abs(temp.Y);


            //If X is larger than Y

            if (tempX > tempY && tempX > deadZone)
            {
                if (temp.X > 0)
                    return 1;
                else
                    return 3;
            }
            //Else if y is larger than X
            else if (tempX < tempY && tempY > deadZone)
            {
                if (temp.Y > 0)
                    return 0;
                else
                    return 2;
            }
            else
                return noDirection;
        }

        public void Update(int speed, bool controller)
        {
            GamePadState pad = GamePad.GetState(index);

            KeyboardState keyboard = Keyboard.GetState();

                // One direction is taken per call, tested right, left, up, down; each inner check
                // refuses a turn straight back, e.g. right is ignored while velocity.X is -16, so
                // each heading moves 16 units per step.
                if (pad.IsButtonDown(Buttons.DPadRight) || GamePadDirection(pad) == 1 || keyboard.IsKeyDown(Keys.Right))
                {
                    if (velocity.X > -1)
                    {
                        velocity = new Vector2(16, 0);
                    }
                }
                else if (pad.IsButtonDown(Buttons.DPadLeft) || GamePadDirection(pad) == 3 || keyboard.IsKeyDown(Keys.Left))
                {
                    if (velocity.X < 1)
                    {
                        velocity = new Vector2(-16, 0);
                    }
                }
                else if (pad.IsButtonDown(Buttons.DPadUp) || GamePadDirection(pad) == 0 || keyboard.IsKeyDown(Keys.Up))
                {
                    if (velocity.Y < 1)
                    {
                        velocity = new Vector2(0, -16);
                    }
                }
                else if (pad.IsButtonDown(Buttons.DPadDown) || GamePadDirection(pad) == 2 || keyboard.IsKeyDown(Keys.Down))
                {
                    if (velocity.Y > -1)
                    {
                        velocity = new Vector2(0, 16);
                    }
                }
        }

        public void Update(int speed)
        {
            //Update position
            position = position + velocity;
            base.Update();
        }
    }
}
