/*
 * Runs one gamepad-controlled player: reading its pad, aiming and firing through a BulletManager,
 * dying and reviving, and opening a ShopMenu between waves. Each frame Update routes input through
 * Controls, advances bullets against the given rectangles and zombies, and steps the spawn and
 * death animations. Move supplies the left-stick movement separately. position is the sprite's
 * top-left; adding origin (25, 25) gives its centre. While the player is paused, Update runs only
 * Controls.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;

namespace ZombiePixels4
{
    public class Player
    {
        private Texture2D tex;
        private Vector2 position = new Vector2(300, 300);
        private float rotation = 0;
        private Vector2 origin = new Vector2(25, 25);
        PlayerIndex index;

        /// <summary>
        /// Holds the pad from the previous frame. Comparing it with the current pad makes each
        /// button act only on the frame it goes down.
        /// </summary>
        GamePadState prevPad;

        PlayerAnimate animate;
        BulletManager bulletManager;
        PlayerStats playerStats;
        SpawnAni spawnAni;
        SpawnAni dieAni;
        ShopMenu shopMenu;

        Vector2 oldDirection = new Vector2(0, 0);

        bool alive = true;
        /// <summary>
        /// 0 means no revival countdown. Die sets it to 1, and Update then adds one per frame.
        /// </summary>
        int timer = 0;
        bool isReady = false;
        bool paused = false;

        int pNum = 0;

        Texture2D[] extraTexs;

        SoundBank soundbank;

        public Player(Texture2D tex, int playerSelected, PlayerIndex index, Texture2D[] atkTex, Texture2D[] afterEffectTexs, Texture2D[] extraTexs, SoundBank soundbank)
        {
            this.tex = tex;
            this.index = index;
            this.soundbank = soundbank;

            bulletManager = new BulletManager(playerSelected, atkTex, afterEffectTexs, extraTexs[0], extraTexs[5], soundbank);
            animate = new PlayerAnimate(playerSelected);
            playerStats = new PlayerStats(playerSelected);
            spawnAni = new SpawnAni(extraTexs[1]);
            dieAni = new SpawnAni(extraTexs[2]);
            shopMenu = new ShopMenu(extraTexs[3], extraTexs[4], index, playerSelected, soundbank);
            this.extraTexs = extraTexs;
        }
        public void Update(List<Rectangle> rects, List<Vector2> rectPos, Vector2 playerMoveVel, ZombieManager zombieManager)
        {
            if (paused)
                Controls(zombieManager.WaveGoing());
            else
            {
                if (alive)
                    Controls(zombieManager.WaveGoing());
                else
                    position = new Vector2(400, 240) - origin;

                bulletManager.Update(rects, rectPos, playerMoveVel, zombieManager, playerStats);

                if (timer != 0)
                {
                    timer++;
                    // At frame 185 only the spawn animation and the cue play. Revive is what sets
                    // alive again, and the timer keeps counting until Revive or NewWaveRevive
                    // resets it to zero.
                    if (timer == 185)
                    {
                        spawnAni.Play(position + origin);
                        soundbank.PlayCue("Revive");
                    }
                }

                spawnAni.Update(playerMoveVel);
                dieAni.Update(playerMoveVel);
            }
        }
        public bool Paused()
        {
            return paused;
        }
        public void SetPlayerNum(int num)
        {
            pNum = num;
            shopMenu.SetPlayerNumber(num);

            if (num == 2)
                bulletManager.SetBulletNums(300, 500);
        }
        public PlayerIndex GetIndex()
        {
            return index;
        }


        public int GetAmmo()
        {
            return bulletManager.GetCurrentAmmo();
        }
        public bool MoreThanOneWeapon()
        {
            // Slot 0 starts unlocked in both attack lists shown, so a second weapon exists once
            // slot 1 or slot 2 is unlocked.
            return bulletManager.AtkList.GetMaxAttributes[1].unlocked || bulletManager.AtkList.GetMaxAttributes[2].unlocked;
        }
        public Rectangle GetColRect()
        {
            int dir = animate.Direction(rotation);
            int extension = 0;

            // Facing codes 0 and 3 make the box 6 pixels taller and shift it 3 pixels right. For
            // example, position (300, 300) facing 3 gives Rectangle(311, 307, 34, 42).
            if (dir == 0 || dir == 3)
                extension = 6;

            return new Rectangle((int)position.X + 8 + (extension / 2), (int)position.Y + 7, 34, 36 + extension);
        }

        public PlayerStats GetPlayerStats
        {
            get { return playerStats; }
            set { playerStats = value; }
        }

        public void EndWave()
        {
            isReady = false;
        }
        public bool IsReady()
        {
            return isReady;
        }
        public int GetTime()
        {
            // Converts frames into whole units of 50; for example, timer 184 gives 3.
            return timer / 50;
        }
        public void Revive()
        {
            alive = true;
            timer = 0;

            playerStats.lives--;
        }
        public Vector2 GetPosition
        {
            get { return position; }
            set { position = value; }
        }
        public float GetPositionX
        {
            get { return position.X; }
            set { position.X = value; }
        }
        public float GetPositionY
        {
            get { return position.Y; }
            set { position.Y = value; }
        }
        public bool Alive()
        {
            return alive;
        }
        public void AddAmmo()
        {
            bulletManager.AddAmmo();
        }

        public void NewWaveRevive()
        {
            soundbank.PlayCue("Revive");

            position = new Vector2(400, 240) - origin;

            spawnAni.Play(position + origin);

            isReady = false;
            alive = true;

            timer = 0;
            // A new wave resets lives to 1, whatever count was left.
            playerStats.lives = 1;
        }

        public void Die()
        {
            // Lives below 0 make this method do nothing. The alive check keeps a second call
            // during the same death from replaying the animation.
            if (playerStats.lives >= 0 && alive)
            {
                dieAni.Play(position + origin);
                alive = false;

                soundbank.PlayCue("Die");

                // With exactly one life left, lives becomes -1 and no countdown starts. Any other
                // count of 0 or more starts the revive timer.
                if (playerStats.lives == 1)
                    playerStats.lives = -1;
                else
                {
                    timer++;
                }
            }
        }

        public Vector2 Center()
        {
            if (alive)
                return position + origin;
            else
                return new Vector2(-9999, -9999);
        }

        public void Controls(bool waveGoing)
        {
            GamePadState pad = GamePad.GetState(index);

            // While paused, only Start is read, and unpausing plays no cue.
            if (paused)
            {
                if (pad.IsButtonDown(Buttons.Start) && prevPad.IsButtonUp(Buttons.Start))
                {
                    paused = !paused;
                }
            }
            else if (pad.IsButtonDown(Buttons.Start) && prevPad.IsButtonUp(Buttons.Start))
            {
                // A Start press from player numbers other than 1 and 3 is ignored, and it still
                // skips aiming and the shop for that frame.
                if (pNum == 1 || pNum == 3)
                {
                    paused = !paused;
                    soundbank.PlayCue("Pause");
                }
            }
            else if (!shopMenu.isBusy())
            {
                // Aiming, and with it firing, runs before the Y check, so the frame that switches
                // weapon still shoots.
                Aim(pad);

                if (pad.IsButtonDown(Buttons.Y) && prevPad.IsButtonUp(Buttons.Y))
                    SwitchAttack();
                else
                {
                    // Shop and ready input are read only between waves. Opening the shop clears
                    // readiness, and A marks the player ready.
                    if (!waveGoing)
                    {
                        if (pad.IsButtonDown(Buttons.X) && prevPad.IsButtonUp(Buttons.X))
                        {
                            shopMenu.Open(bulletManager, playerStats);
                            isReady = false;
                        }
                        else if (!isReady)
                            if (pad.IsButtonDown(Buttons.A) && prevPad.IsButtonUp(Buttons.A))
                                isReady = true;
                    }
                }
            }
            else
            {
                shopMenu.Update();
                // With false passed in, only characters flagged alwaysAnimate keep cycling frames
                // while the shop is open.
                Animate(false);
            }

            // prevPad is stored on every branch, including while paused, so button-edge checks
            // stay correct on the next frame.
            prevPad = pad;
        }
        public void SwitchAttack()
        {
            bulletManager.WeaponSwitch();
        }
        public bool isShopOpen()
        {
            return shopMenu.isBusy();
        }
        public Vector2 Move()
        {
            GamePadState pad = GamePad.GetState(index);

            if (alive && !shopMenu.isBusy())
            {
                // Stick Y is positive upward while screen Y grows downward, hence the sign flip.
                Vector2 temp = new Vector2(pad.ThumbSticks.Left.X, pad.ThumbSticks.Left.Y * -1);

                if (temp != new Vector2(0, 0))
                {
                    Animate(true);
                    // Normalizing makes any tilt, however slight or diagonal, move at the full
                    // playerStats.speed.
                    return Vector2.Normalize(temp) * playerStats.speed;
                }
                else
                {
                    Animate(false);
                }
            }

            return new Vector2(0, 0);
        }
        public Vector2 MoveTemp()
        {
            GamePadState pad = GamePad.GetState(index);

            if (alive)
            {
                Vector2 temp = new Vector2(pad.ThumbSticks.Right.X, pad.ThumbSticks.Right.Y * -1);

                if (temp != new Vector2(0, 0))
                {
                    Animate(true);
                    return Vector2.Normalize(temp) * 3;
                }
                else
                {
                    Animate(false);
                }
            }

            return new Vector2(0, 0);
        }
        public void Aim(GamePadState pad)
        {
            Vector2 direction = new Vector2(pad.ThumbSticks.Right.X, pad.ThumbSticks.Right.Y);

            // With the stick released, the last direction is kept and nothing fires. Before the
            // first aim, oldDirection is (0, 0), which gives rotation 0.
            if (direction == new Vector2(0, 0))
                rotation = (float)Math.Atan2(oldDirection.X, oldDirection.Y);
            else
            {
                // Atan2(X, Y) gives 0 for stick-up and pi/2 for stick-right. This matches bullets
                // that rotate (0, -speed) by this angle, so pi/2 sends them along +X.
                rotation = (float)Math.Atan2(direction.X, direction.Y);
                oldDirection = direction;

                Shoot(direction);
            }
        }
        public void Shoot(Vector2 direction)
        {
            bulletManager.MakeBullet(position + origin, rotation, direction);
        }
        public void Animate(bool moveStick)
        {
            if (moveStick || animate.alwaysAnimate)
                animate.Update();
            else if (!moveStick && !animate.alwaysAnimate)
                animate.Reset();
        }
        public float ToRadians(int degrees)
        {
            return MathHelper.Pi / 180 * degrees;
        }
        public void Draw(SpriteBatch sb)
        {
            // Bullets are split around the player's centre Y and drawn before and after the
            // sprite.
            bulletManager.DrawBehind(sb, position.Y + origin.Y);

            bulletManager.DrawSwitchWeapon(sb, position + origin, extraTexs[4]);

            spawnAni.Draw(sb);

            if (alive)
                sb.Draw(tex, position + origin, animate.getRect(rotation), Color.White, 0, origin, 1, animate.flip, 0);

            dieAni.Draw(sb);

            bulletManager.DrawFront(sb, position.Y + origin.Y);
        }
        public void DrawOver(SpriteBatch sb)
        {
            shopMenu.Draw(sb);
        }
    }
}
