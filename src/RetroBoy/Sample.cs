/*
 * Game objects for several small arcade games that share a 400-by-400 play field and draw through
 * an XNA SpriteBatch. Each object holds its own Rectangle or Vector2, moves in a per-frame Update
 * and renders in Draw. Short-lived objects such as Bullet, Asteroid and Explode raise a kill flag,
 * which their owner polls to drop them from its list. PlayerShip owns its bullets and one Explode.
 * Snake runs a whole game from one screen object, switching between a start screen, a menu and
 * play through its isTitle, superTitle, paused and gameOver flags. Explode advances its animation
 * inside Draw, so its timing follows draw calls and not updates.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Rectangle = Microsoft.Xna.Framework.Rectangle;

namespace Sample
{
    /// <summary>
    /// Player craft at the bottom of the field, with its live bullets and a death explosion.
    /// </summary>
    class PlayerShip
    {
        Rectangle rect;
        Texture2D tex;
        /// <summary>
        /// explodeTex is kept so Reset can build a new idle Explode.
        /// </summary>
        Texture2D bulletTex, explodeTex;
        List<Bullet> bullets = new List<Bullet>();
        bool dead = false;
        Explode explode;
        SoundBank soundBank;
        /// <summary>
        /// Places the ship centred on x = 200 with its bottom edge at y = 390; a 32x24 texture
        /// gives a rectangle at (184, 366).
        /// </summary>
        public PlayerShip(Texture2D tex, Texture2D bulletTex, Texture2D explodeTex, SoundBank soundBank)
        {
            this.tex = tex;
            this.bulletTex = bulletTex;
            this.explodeTex = explodeTex;
            // The Explode built without a position stays idle until Die calls ExplodeSelf.
            explode = new Explode(explodeTex);
            rect = new Rectangle(200 - tex.Width / 2, 390 - tex.Height, tex.Width, tex.Height);
            this.soundBank = soundBank;
        }
        public List<Bullet> Bullets()
        {
            return bullets;
        }
        public Rectangle GetRect() { return rect; }
        public void Update()
        {
            // Advances every bullet and drops those that report Kill; c-- makes the loop re-read
            // the index that RemoveAt just filled, so no bullet is skipped.
            for (int c = 0; c < bullets.Count; c++)
            {
                bullets[c].Update();
                if (bullets[c].Kill())
                {
                    bullets.RemoveAt(c);
                    c--;
                }
            }
        }
        /// <summary>
        /// moveNum 1 moves 3 px right and 2 moves 3 px left; any other value only re-applies the
        /// clamp.
        /// </summary>
        public void Move(int moveNum)
        {
            if (moveNum == 1)
                rect.X += 3;
            else if (moveNum == 2) rect.X -= 3;
            // Keeps the ship inside [0, 400 - width]; with a width of 32, x = 380 is pulled back
            // to 368.
            if (rect.X < 0) rect.X = 0;
            else if (rect.X > 400 - rect.Width) rect.X = 400 - rect.Width;
        }
        /// <summary>
        /// At most three bullets can be alive at once, and none fire once the ship is dead.
        /// </summary>
        public void Shoot()
        {
            if (bullets.Count < 3 && !dead)
            {
                // The bullet is centred on the ship's top edge.
                bullets.Add(new Bullet(bulletTex, new Vector2(rect.X + rect.Width / 2, rect.Y)));
                soundBank.PlayCue("Shot");
            }
        }
        /// <summary>
        /// A new Explode is needed because Explode never clears its kill flag, timer or spread.
        /// </summary>
        public void Reset()
        {
            bullets.Clear();
            dead = false;
            explode = new Explode(explodeTex);
        }
        /// <summary>
        /// Starts the explosion centred on the ship; the ship sprite stops drawing from here on.
        /// </summary>
        public void Die()
        {
            dead = true;
            explode.ExplodeSelf(new Vector2(rect.X + rect.Width / 2, rect.Y + rect.Height / 2));
        }
        /// <summary>
        /// True only after the explosion has run its course following Die.
        /// </summary>
        public bool GameOver() { return explode.Kill() && dead; }
        public bool Alive() { return !dead; }
        public void Draw(SpriteBatch sb)
        {
            // Bullets are drawn first and the explosion last, so the explosion sits on top of the
            // ship.
            for (int c = 0; c < bullets.Count; c++)
                bullets[c].Draw(sb);
            if (!dead)
                sb.Draw(tex, rect, Color.White);
            explode.Draw(sb);
        }
    }

    /// <summary>
    /// Enemy that dives down the screen firing, then flies back to its slot.
    /// </summary>
    class Enemy1 : Enemy
    {
        /// <summary>
        /// Frames since the last shot while diving; reset to zero on each shot and on leaving the
        /// dive.
        /// </summary>
        int shootTimer = 0;
        public Enemy1(Texture2D tex, Vector2 pos, Texture2D bulletTex)
            : base(tex, pos, bulletTex)
        {
        }
        /// <summary>
        /// Only one mode runs per frame, in the order dive, return, normal movement.
        /// </summary>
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
            else MoveNormal();
                
        }

        /// <summary>
        /// Fires once every 75 dive frames and sinks 1 px per frame.
        /// </summary>
        public void AttackMove()
        {
            shootTimer++;
            if (shootTimer == 75)
            {
                Shoot();
                shootTimer = 0;
            }
            pos.Y += 1;
            // After passing y = 400 the enemy reappears just above the top at y = -35 and switches
            // to returning.
            if (pos.Y > 400)
            {
                pos.Y = -35;
                attack = false;
                moveBackToPosition = true;
                shootTimer = 0;
            }
        }
        /// <summary>
        /// Steps 2 px per axis toward futurePos each frame.
        /// </summary>
        public void MoveBack()
        {
            if (pos.X < futurePos.X)
                pos.X += 2;
            else if (pos.X > futurePos.X)
                pos.X -= 2;
            if (pos.Y < futurePos.Y)
                pos.Y += 2;
            else if (pos.Y > futurePos.Y)
                pos.Y -= 2;
            // Closes a remaining 1 px gap that 2 px steps cannot close. Only one axis is corrected
            // per frame. For example x = 10 toward 13 steps to 12, then 12 + 1 == 13 moves it to
            // 13.
            if (pos.X - 1 == futurePos.X)
                pos.X -= 1;
            else if (pos.X + 1 == futurePos.X)
                pos.X += 1;
            else if (pos.Y - 1 == futurePos.Y)
                pos.Y -= 1;
            else if (pos.Y + 1 == futurePos.Y)
                pos.Y += 1;
            // Return ends only when both coordinates match exactly.
            if (pos == futurePos)
                moveBackToPosition = false;
            
        }
    }

    /// <summary>
    /// Explosion effect made of four copies of one texture that drift apart diagonally.
    /// </summary>
    class Explode
    {
        Vector2 pos;
        Texture2D tex;
        bool kill = false;
        int timer = 0;
        int offSet = 0;
        /// <summary>
        /// While alive is false, Draw renders nothing and the animation does not advance.
        /// </summary>
        bool alive = false;
        /// <summary>
        /// Takes the explosion centre and stores the top-left corner, so the texture is centred on
        /// it; the explosion starts at once.
        /// </summary>
        public Explode(Texture2D tex, Vector2 pos)
        {
            this.tex = tex;
            this.pos = new Vector2(pos.X - tex.Width / 2, pos.Y - tex.Height / 2);
            alive = true;
        }
        /// <summary>
        /// Builds an idle explosion that waits for ExplodeSelf.
        /// </summary>
        public Explode(Texture2D tex)
        {
            this.tex = tex;
        }
        public bool Kill()
        {
            return kill;
        }
        /// <summary>
        /// Arms the explosion at a centre point and converts it to top-left as the other
        /// constructor does.
        /// </summary>
        public void ExplodeSelf(Vector2 pos)
        {
            alive = true;
            this.pos = new Vector2(pos.X - tex.Width / 2, pos.Y - tex.Height / 2);
        }
        public void Draw(SpriteBatch sb)
        {
            if (alive)
            {
                // The timer and spread grow by one per Draw call. On the 15th draw Kill starts
                // returning true.
                timer++;
                if (timer == 15)
                    kill = true;
                offSet ++;
                // The four copies sit offSet px out along each diagonal; on the fifth draw they
                // are 5 px from the centre in each direction.
                sb.Draw(tex, new Vector2(pos.X - offSet, pos.Y - offSet), Color.White);
                sb.Draw(tex, new Vector2(pos.X - offSet, pos.Y + offSet), Color.White);
                sb.Draw(tex, new Vector2(pos.X + offSet, pos.Y + offSet), Color.White);
                sb.Draw(tex, new Vector2(pos.X + offSet, pos.Y - offSet), Color.White);
            }
        }
    }
    /// <summary>
    /// 25x12 brick with thin edge strips, used to tell whether a ball struck it from above or below
    /// or from a side.
    /// </summary>
    class Bricks
    {
        Rectangle rect;
        Texture2D tex;
        Color col;
        Rectangle leftSide, rightSide, top, bottom;
        public Bricks(Texture2D tex, Vector2 position, Color col)
        {
            rect = new Rectangle((int)position.X, (int)position.Y, 25, 12);
            // Left and right strips are 1 px wide, covering rows y+1 to y+10. Top and bottom
            // strips are 1 px tall, covering x+1 to x+23. The four corner pixels belong to no
            // strip.
            leftSide = new Rectangle((int)position.X, (int)position.Y + 1, 1, 10);
            rightSide = new Rectangle((int)position.X + 24, (int)position.Y + 1, 1, 10);
            top = new Rectangle((int)position.X + 1, (int)position.Y, 23, 1);
            bottom = new Rectangle((int)position.X + 1, (int)position.Y + 11, 23, 1);
            this.tex = tex;
            this.col = col;
        }
        /// <summary>
        /// Setting Rect moves only the drawn and returned rectangle; the edge strips keep their
        /// constructor position.
        /// </summary>
        public Rectangle Rect
        {
            get { return rect; }
            set { rect = value; }
        }
        /// <summary>
        /// True when the given rectangle overlaps the top or bottom strip, meaning a vertical
        /// bounce.
        /// </summary>
        public bool BallCollideTopBottom(Rectangle rect)
        {
            if (rect.Intersects(top))
                return true;
            else if (rect.Intersects(bottom))
                return true;
            else return false;
        }
        /// <summary>
        /// True when the given rectangle overlaps the left or right strip, meaning a horizontal
        /// bounce.
        /// </summary>
        public bool BallCollideLeftRight(Rectangle rect)
        {
            if (rect.Intersects(leftSide))
                return true;
            else if (rect.Intersects(rightSide))
                return true;
            else return false;
        }
        public void Draw(SpriteBatch sb)
        {
            sb.Draw(tex, rect, col);
        }
    }

    /// <summary>
    /// Snake game on a 16 px grid, with a start screen, a replay menu, walls, food, score popups
    /// and a high score.
    /// </summary>
    class Snake : GameScreen
    {
        Head head;
        List<Body> body = new List<Body>();
        Food food;
        int picNum = 0;
        int count = 0;
        /// <summary>
        /// Movement period: the body steps once every speed + 2 Update calls.
        /// </summary>
        int speed = 4;
        SoundBank soundBank;
        int score = 0;
        /// <summary>
        /// "+10" popups that fade out after food is eaten.
        /// </summary>
        List<Point> pointGain = new List<Point>();
        bool gameOver = false;
        int menuSelected = 0;
        bool isTitle = true;
        bool paused = false;
        GamePadState prevpad = GamePad.GetState(PlayerIndex.One);
        int highScore = 0;
        /// <summary>
        /// Allows one head.Update(speed, false) call per movement step.
        /// </summary>
        bool canTurn = true;
        int timer = 0;
        KeyboardState prevKey = Keyboard.GetState();
        int menuNum = 0;
        /// <summary>
        /// Border made of 16 px wall tiles.
        /// </summary>
        List<Rectangle> walls = new List<Rectangle>();
        int titleTimer = 0;
        public Snake(Texture2D[] texs, PlayerIndex index, SpriteFont font, int highScore, SoundBank soundBank)
            : base(texs, index, font)
        {
            this.soundBank = soundBank;
            // Each of 26 passes adds eight tiles, so 208 in all. They form two rows at the top (y
            // 0 and 16), two at the bottom (y 368 and 384), and two columns at each side (x 0, 16,
            // 368 and 384).
            for (int c = 0; c < 26; c++)
            {
                walls.Add(new Rectangle(c * 16, 0, 16, 16));
                walls.Add(new Rectangle(c * 16, 16, 16, 16));
                walls.Add(new Rectangle(c * 16, 368, 16, 16));
                walls.Add(new Rectangle(c * 16, 384, 16, 16));

                walls.Add(new Rectangle(0,c*16, 16, 16));
                walls.Add(new Rectangle(16,c*16, 16, 16));
                walls.Add(new Rectangle(368,c*16, 16, 16));
                walls.Add(new Rectangle(384,c*16, 16, 16));
            }
            prevpad = GamePad.GetState(index);
            this.highScore = highScore;
            speed = 4;
            body.Clear();
            // The head and two segments all start on the same cell, moving up one 16 px cell per
            // step.
            head = new Head(texs[0], new Vector2(208, 320), index);
            body.Add(new Body(texs[1], new Vector2(208, 320)));
            body.Add(new Body(texs[1], new Vector2(208, 320)));
            food = new Food(texs[2], new Vector2(208, 160));
            // The food gets a spot chosen with the snake's cells passed in.
            food.newSpot(head, body);
            prevpad = GamePad.GetState(index);
            score = 0;
            head.Velocity = new Vector2(0, -16);
        }

        public override void Update()
        {
            // picNum cycles 0 to 4, advancing once every 401 frames.
            timer++;
            if (timer > 400)
            {
                timer = 0;
                picNum++;
                if (picNum > 4) picNum = 0;
            }
            GamePadState pad = GamePad.GetState(playerIndex);
            // On the start screen or menu, only the menu food marker and the input handler run.
            if (isTitle || superTitle)
            {
                titleSnake();
                Controllers();
            }
            else
            {
                if (!paused)
                {
                    if (!gameOver)
                    {
                        if (canTurn)
                        {
                            // The first call after each step runs with false; canTurn then blocks
                            // further calls until the next step.
                            head.Update(speed, false);
                            canTurn = false;
                        }
                        count++;
                        // With speed 4 the body moves on every sixth frame.
                        if (count > speed + 1)
                        {
                            // Segments update from tail to front, so each one reads its
                            // predecessor before that predecessor moves. Segment 0 follows the
                            // head.
                            for (int c = body.Count - 1; c >= 0; c--)
                            {
                                if (c == 0)
                                    body[c].Update(head);
                                else body[c].Update(body[c - 1]);
                            }
                            canTurn = true;
                            head.Update(speed);
                            count = 0;

                        }
                        // Eating happens when the centres are under 13 px apart.
                        if (Vector2.Distance(food.Center, head.Center) < 13)
                        {
                            // Two segments are added at the tail's position, so each meal grows
                            // the snake by two.
                            body.Add(new Body(texs[1], body[body.Count - 1].Position));
                            body.Add(new Body(texs[1], body[body.Count - 1].Position));
                            pointGain.Add(new Point(texs[3], food.Position));
                            score += 10;
                            soundBank.PlayCue("Coin");
                            food.newSpot(head, body);
                        }
                    }
                    // Popups start fading once Delete is set, losing 3 colorFactor per frame; a
                    // popup is removed when the value reaches exactly 0.
                    for (int c = 0; c < pointGain.Count; c++)
                    {
                        pointGain[c].Update();
                        if (pointGain[c].Delete)
                        {
                            pointGain[c].colorFactor -= 3;
                            if (pointGain[c].colorFactor == 0)
                            {
                                pointGain.RemoveAt(c);
                                c--;
                            }
                        }
                    }
                    // Self-collision checks start at segment 4, because the first segments always
                    // sit close to the head.
                    for (int c = 4; c < body.Count; c++)
                    {
                        // The gameOver test makes the cue, title switch and high-score update
                        // happen once per death.
                        if (!gameOver && Vector2.Distance(head.Center, body[c].Center) < 15)
                        {
                            soundBank.PlayCue("Die");
                            isTitle = true;
                            gameOver = true;
                            if (score > highScore) highScore = score;
                        }
                    }
                    for (int c = 0; c < walls.Count; c++)
                    {
                        // Compares the head's centre with each wall tile's centre at +8, +8; a gap
                        // under 15 px counts as a hit.
                        if (!gameOver && Vector2.Distance(head.Center, new Vector2(walls[c].X + 8, walls[c].Y + 8)) < 15)
                        {
                            soundBank.PlayCue("Die");
                            isTitle = true;
                            gameOver = true;
                            if (score > highScore) highScore = score;
                        }
                    }
                    
                }
            }

            // Stored so the next frame can detect fresh button presses.
            prevpad = pad;
        }
        /// <summary>
        /// Handles menu input. A press counts only on the frame a button or key goes from up to
        /// down, checked against the previous frame's state.
        /// </summary>
        public void Controllers()
        {
            GamePadState pad = GamePad.GetState(playerIndex);
            KeyboardState key = Keyboard.GetState();
            // On the first title screen, Start or Enter leads to the menu.
            if (superTitle)
            {
                if ((pad.IsButtonDown(Buttons.Start) && prevpad.IsButtonUp(Buttons.Start)) ||
                    (key.IsKeyDown(Keys.Enter) && prevKey.IsKeyUp(Keys.Enter)))
                {
                    soundBank.PlayCue("Start");
                    superTitle = false;
                }
            }
            else
            {
                if ((pad.IsButtonDown(Buttons.A) && prevpad.IsButtonUp(Buttons.A)) ||
                    (key.IsKeyDown(Keys.A) && prevKey.IsKeyUp(Keys.A)))
                {
                    // Menu entry 0 restarts the game and any other entry quits. A restart restores
                    // the constructor's starting layout, with the food at the fixed spot (208,
                    // 160).
                    if (menuNum == 0)
                    {
                        if (superTitle)
                        {
                            soundBank.PlayCue("Start");
                            superTitle = false;
                        }
                        else
                        {
                            speed = 4;
                            body.Clear();
                            head = new Head(texs[0], new Vector2(208, 320), playerIndex);
                            body.Add(new Body(texs[1], new Vector2(208, 320)));
                            body.Add(new Body(texs[1], new Vector2(208, 320)));
                            food = new Food(texs[2], new Vector2(208, 160));
                            prevpad = GamePad.GetState(playerIndex);
                            isTitle = false;
                            gameOver = false;
                            score = 0;
                            head.Velocity = new Vector2(0, -16);
                        }
                    }
                    else
                    {
                        Quit();
                    }
                }
                // B quits from the menu at any time.
                if ((pad.IsButtonDown(Buttons.B) && prevpad.IsButtonUp(Buttons.B)) ||
                    (key.IsKeyDown(Keys.B) && prevKey.IsKeyUp(Keys.B)))
                {
                    Quit();
                }
            }
            prevpad = pad;
            prevKey = key;
        }
        /// <summary>
        /// Pausing is allowed only during play.
        /// </summary>
        public override bool CanPause()
        {
            return !superTitle && !isTitle;
        }
        /// <summary>
        /// Moves the food sprite to a fixed spot for menu entries 1 to 4; other values leave the
        /// food where it was.
        /// </summary>
        public void titleSnake()
        {
            if (menuSelected == 1)
            {
                food = new Food(texs[2], new Vector2(253, 390));
            }
            else if (menuSelected == 2)
            {
                food = new Food(texs[2], new Vector2(210, 450));
            }
            else if (menuSelected == 3)
            {
                food = new Food(texs[2], new Vector2(250, 503));
            }
            else if (menuSelected == 4)
            {
                food = new Food(texs[2], new Vector2(175, 562));
            }
        }
        /// <summary>
        /// Reports the best score reached in this screen.
        /// </summary>
        public override int getNumber()
        {
            return highScore;
        }
        /// <summary>
        /// Draw order: base screen, background, walls, food, body from tail to head, then popups
        /// and overlays.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {
            Rectangle rect = new Rectangle(0, 0, 400, 400);
            base.Draw(spriteBatch);
            spriteBatch.Draw(texs[3], rect, Color.White);
            for (int c = 0; c < walls.Count; c++)
            {
                spriteBatch.Draw(texs[8], walls[c], Color.White);
            }
            food.Draw(spriteBatch);
            // Tail-first drawing leaves segments nearer the head, and the head itself, on top.
            for (int c = body.Count - 1; c >= 0; c--)
            {
                body[c].Draw(spriteBatch);
            }
            head.Draw(spriteBatch);
            for (int c = 0; c < pointGain.Count; c++)
            {
                // origin centres the "+10" text on the popup position.
                Vector2 origin = new Vector2(font.MeasureString("+10").X/2, font.MeasureString("+10").Y/2);
                // Four copies offset diagonally by one pixel in theColor2 form an outline behind
                // the main text.
                spriteBatch.DrawString(font, "+10", pointGain[c].Position + new Vector2(1, 1), pointGain[c].theColor2, 0,
                    origin, 1, SpriteEffects.None, 1);
                spriteBatch.DrawString(font, "+10", pointGain[c].Position + new Vector2(-1, -1), pointGain[c].theColor2, 0,
                    origin, 1, SpriteEffects.None, 1);
                spriteBatch.DrawString(font, "+10", pointGain[c].Position + new Vector2(-1, 1), pointGain[c].theColor2, 0,
                    origin, 1, SpriteEffects.None, 1);
                spriteBatch.DrawString(font, "+10", pointGain[c].Position + new Vector2(1, -1), pointGain[c].theColor2, 0,
                    origin, 1, SpriteEffects.None, 1);

                spriteBatch.DrawString(font, "+10", pointGain[c].Position, pointGain[c].theColor, 0,
                    origin, 1, SpriteEffects.None, 1);
            }
            if (isTitle)
            {
                spriteBatch.Draw(texs[5], new Rectangle(140, 150, texs[5].Width, texs[5].Height), Color.White);
                spriteBatch.Draw(texs[6], new Rectangle(140, 200, texs[6].Width, texs[6].Height), Color.White);
                spriteBatch.Draw(texs[7], new Rectangle(140, 250, texs[7].Width, texs[7].Height), Color.White);
                // Each digit is cut from the strip texs[4], whose 30x50 glyphs start at x = 30
                // times the digit. A high score of 120 takes source x 30, 60 and 0 and draws them
                // at x 140, 170 and 200.
                for (int c = 0; c < highScore.ToString().Length; c++)
                    spriteBatch.Draw(texs[4], new Vector2(140 + c * 30, 280), new Rectangle(30 * int.Parse(highScore.ToString().Substring(c, 1)), 0, 30, 50), Color.White);
            }
            else
            {
                // During play the score uses the same digit strip at x 50, 80, 110 and so on, at y
                // = 350.
                for (int c = 0; c < score.ToString().Length; c++)
                    spriteBatch.Draw(texs[4], new Vector2(50 + c * 30, 350), new Rectangle(30 * int.Parse(score.ToString().Substring(c, 1)), 0, 30, 50), Color.White);
                
            }
            if (superTitle)
            {
                // The title image covers the screen. The second-to-last texture blinks: titleTimer
                // runs 0 to 39, and the image shows while it is under 30, so 30 of every 40
                // frames.
                spriteBatch.Draw(texs[texs.Length - 1], new Vector2(0, 0), Color.White);
                titleTimer++;
                if (titleTimer == 40)
                    titleTimer = 0;
                if (titleTimer < 30)
                    spriteBatch.Draw(texs[texs.Length - 2], new Vector2(131, 290), Color.White);
            }
        }
    }
    /// <summary>
    /// Bobbing cursor for a three-entry pause menu.
    /// </summary>
    class PauseIcon
    {
        Texture2D tex;
        Vector2 pos = new Vector2(39, 70);
        int offset = 0;
        bool down = true;
        public PauseIcon(Texture2D tex)
        {
            this.tex = tex;
        }
        
        /// <summary>
        /// Selects one of three cursor positions; other values keep the current one.
        /// </summary>
        public void SetNum(int num)
        {
            if (num == 0)
                pos = new Vector2(39, 70);
            else if(num == 1)
                pos = new Vector2(45, 109);
            else if(num == 2)
                pos = new Vector2(25, 148);
        }
        /// <summary>
        /// Moves the cursor by one pixel per call, swinging x between 0 and -14. It runs down to
        /// -14, turns back to 0, then turns again. The screen position is the caller's pos plus the
        /// entry offset.
        /// </summary>
        public void Draw(SpriteBatch sb, Vector2 pos)
        {
            if(down)
                offset--;
            else offset ++;
            if(offset == 0)
                down = true;
            else if(offset == -14)
                down = false;
            sb.Draw(tex, new Vector2(pos.X + this.pos.X + offset, pos.Y + this.pos.Y), Color.White);

        }
    }
    /// <summary>
    /// Plain holder for an enemy's hit points, attack value and texture.
    /// </summary>
    class GenericEnemy
    {
        int hp, atk;
        Texture2D tex;
        public GenericEnemy(int hp, int atk, Texture2D tex)
        {
            this.hp = hp;
            this.tex = tex;
            this.atk = atk;
        }
        public int HP
        {
            get { return hp; }
            set { hp = value; }

        }
        public int ATK
        {
            get { return atk; }
            set { atk = value; }

        }
        public Texture2D TEX
        {
            get { return tex; }
            set { tex = value; }

        }
    }
    /// <summary>
    /// Block that falls from above the field at a fixed speed.
    /// </summary>
    class Asteroid
    {
        Texture2D tex;
        Rectangle rect;
        int speed;
        bool kill = false;
        /// <summary>
        /// The x position is centred using the texture width, while the drawn size comes from size.
        /// The block starts one texture height above the top edge.
        /// </summary>
        public Asteroid(Texture2D tex, int X, int speed, int size)
        {
            this.tex = tex;
            this.speed = speed;
            rect = new Rectangle(X - tex.Width / 2, -tex.Height, size, size);
        }
        public Rectangle getRect()
        {
            return rect;
        }
        /// <summary>
        /// Kill turns true once the top edge passes y = 400.
        /// </summary>
        public void Update()
        {
            rect.Y += speed;
            if (rect.Y > 400)
                kill = true;
        }
        public bool Kill() { return kill; }
        public void Draw(SpriteBatch sb)
        {
            sb.Draw(tex, rect, Color.White);
        }
    }
    /// <summary>
    /// Pair of pipes with a gap between them, scrolling left toward the bird.
    /// </summary>
    class Pipe
    {
        Rectangle pipeBottom;
        Texture2D bottomTex;
        Rectangle pipeBottom2;
        int speed = 3;
        bool gotScoreFor = false;
        public Pipe(Texture2D bottomTex, int y)
        {
            this.bottomTex = bottomTex;
            // The lower pipe runs from y with height 400 plus the texture height, reaching past
            // the bottom edge. Both pipes start at x = 420, right of the 400 px field.
            pipeBottom = new Rectangle(420, y, bottomTex.Width, y + bottomTex.Height + (400 - y));
            // The upper pipe ends 112 px above y. With y = 250 it spans 0 to 138, leaving a 112 px
            // gap up to the lower pipe.
            pipeBottom2 = new Rectangle(420, 0, bottomTex.Width, y - 100 - 12);
        }

        public int X
        {
            get { return pipeBottom.X; }
        }
        public bool GotScoreFor
        {
            get { return gotScoreFor; }
            set { gotScoreFor = value; }
        }
        /// <summary>
        /// Both pipes scroll 3 px left per frame.
        /// </summary>
        public void Update(bool inverse)
        {
            pipeBottom.X -= speed;
            pipeBottom2.X -= speed;
        }
        /// <summary>
        /// True once birdX is past the pipes' left edge, and it also sets GotScoreFor.
        /// </summary>
        public bool getScore(int birdX)
        {
            if (birdX > pipeBottom.X)
            {
                gotScoreFor = true;
                return true;
            }
            else return false;
        }
        /// <summary>
        /// Uses a rectangle built from the bird's position and Tex1 size, and tests it against both
        /// pipes.
        /// </summary>
        public bool hitBird(FlappyChar bird)
        {
            Rectangle rect = new Rectangle((int)bird.X, (int)bird.Y, bird.Tex1.Width, bird.Tex1.Height);
            if (rect.Intersects(pipeBottom) || rect.Intersects(pipeBottom2))
                return true;
            else return false;

        }
        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(bottomTex, pipeBottom, Microsoft.Xna.Framework.Color.White);
            spriteBatch.Draw(bottomTex, pipeBottom2, Microsoft.Xna.Framework.Color.White);

        }
    }
    /// <summary>
    /// Projectile for the player or an enemy.
    /// </summary>
    class Bullet
    {
        Rectangle rect;
        Texture2D tex;
        int speed = 8;
        bool kill = false;
        public Bullet(Texture2D tex, Vector2 position)
        {
            this.tex = tex;
            // The x position is centred on the given point, and the top edge is placed one texture
            // height below it.
            rect = new Rectangle((int)position.X - tex.Width / 2, (int)position.Y + tex.Height, tex.Width, tex.Height);
        }
        public Rectangle getRect()
        {
            return rect;
        }
        /// <summary>
        /// Player shots rise 8 px per frame and are killed once fully above the top edge.
        /// </summary>
        public void Update()
        {
            rect.Y -= speed;
            if (rect.Y < -tex.Height)
                kill = true;
        }
        /// <summary>
        /// Enemy shots fall 4 px per frame and are killed past y = 400.
        /// </summary>
        public void EnemyUpdate()
        {
            rect.Y += 4;
            if (rect.Y > 400)
                kill = true;
        }
        public bool Kill() { return kill; }
        /// <summary>
        /// Lets an owner mark the bullet as spent, for example after a hit; Draw then skips it.
        /// </summary>
        public void Kill(bool kill) { this.kill = kill; }
        public void Draw(SpriteBatch sb)
        {
            if(!kill)
                sb.Draw(tex, rect, Color.White);
        }
    }
}
