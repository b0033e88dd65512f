/*
 * Runs a character-select screen for one gamepad player plus an optional second player, who joins
 * by pressing Start on any other pad. Open must come first: it supplies the unlocked-character
 * array that selection and drawing index, and it restarts the fade-in. Update fades in over 29
 * frames, then reads both players' input and clamps their cursors. Once start or exit is chosen,
 * it fades out over 29 frames. p1Selected (-1 choosing, else a roster index) and p2Selected (-2
 * absent, -1 choosing, else an index) drive both Update and Draw, and the caller polls PlayGame,
 * Exit and the getters.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace ZombiePixels4
{
    /// <summary>
    /// Roster screen of game, for player to select character.
    /// </summary>
    class RosterMenu
    {
        /// <summary>
        /// Draw and its helpers index entries 0 through 12, so the array needs at least 13
        /// textures.
        /// </summary>
        Texture2D[] texs;

        /// <summary>
        /// Rectangles are places where the characters are displayed on the roster. CharRects[playerNumber] = Rectangle.
        /// </summary>
        Rectangle[] charRects = new Rectangle[12];

        /// <summary>
        /// Set by Open, not the constructor, and null until then; GetCharacterNum and DrawRoster
        /// index it up to 11.
        /// </summary>
        bool[] unlockedChars;

        Vector2 p1IconPos;
        PlayerIndex p1index;
        int p1Selected = -1;
        /// <summary>
        /// Alpha of player 1's big preview: 200 while choosing, 255 once a character is locked in.
        /// </summary>
        int p1SelectFlash = 200;
        GamePadState prevPad1;
        /// <summary>
        /// Tint of player 1's preview. It drops to 135 on selection, then Update raises it by 10 a
        /// frame until it lands on exactly 255, twelve frames later.
        /// </summary>
        int colorNum1 = 255;

        Vector2 p2IconPos;
        PlayerIndex p2index;
        /// <summary>
        /// -2 means no second player has joined, -1 means joined and choosing, and 0 or more is a
        /// chosen roster index.
        /// </summary>
        int p2Selected = -2;
        int p2SelectFlash = 200;
        GamePadState prevPad2;
        int joinGameFlash = 0;
        int colorNum2 = 255;

        SoundBank soundbank;

        /// <summary>
        /// Did player choose to play the game? Go to Game.
        /// </summary>
        bool playGame = false;
        /// <summary>
        /// Did player choose to exit game? Go to Title.
        /// </summary>
        bool exit = false;

        /// <summary>
        /// 290 means have faded transition out fully.
        /// </summary>
        int transitionNum = 0;
        /// <summary>
        /// 0 means have faded transition in fully.
        /// </summary>
        int transIn = 290;

        /// <summary>
        /// Player 1's cursor overlapping this rectangle on an A press opens the exit confirmation
        /// instead of selecting.
        /// </summary>
        Rectangle exitRect = new Rectangle(70, 135, 37, 110);
        bool confirmExit = false;

        public RosterMenu(Texture2D[] texs, SoundBank soundbank)
        {
            this.texs = texs;
            this.soundbank = soundbank;

            SetRectangles();

            p1IconPos = new Vector2(235, 365);
            p2IconPos = new Vector2(485, 365);
        }

        /// <summary>
        /// Returns the character number selected by player 1.
        /// </summary>
        /// <returns>Character number, -1 if none</returns>
        public int GetPlayer1Num()
        {
            return p1Selected;
        }

        public int GetPlayer2Num()
        {
            return p2Selected;
        }

        /// <summary>
        /// Returns whether to start the game.
        /// </summary>
        /// <returns>bool</returns>
        public bool PlayGame()
        {
            // The start request reports true only once the fade-out has reached exactly 290.
            return playGame && transitionNum == 290;
        }
        /// <summary>
        /// Returns whether user selected to exit the game.
        /// </summary>
        /// <returns>bool</returns>
        public bool Exit()
        {
            // Unlike PlayGame, this is true as soon as exit is confirmed, without waiting for the
            // fade-out.
            return exit;
        }

        public PlayerIndex GetPlayer2Index()
        {
            return p2index;
        }


        /// <summary>
        /// Update this class.
        /// </summary>
        public void Update()
        {
            // The fade-in steps 290 down by 10 to exactly 0 over 29 frames, and no input is read
            // until it finishes.
            if (transIn != 0) { transIn -= 10; }
            else if (!playGame && !exit)
            {
                Controls();
                // Player 2's input is frozen while player 1's exit confirmation is open.
                if (p2Selected != -2 && !confirmExit) ControlsP2();
                KeepIconsInBounds();

                // Joining is polled only while no second player exists, after that frame's
                // controls have run.
                if (p2Selected == -2)
                    SelectPlayer2();
            }
            else if (!(transitionNum == 290))
                transitionNum += 10;

            // These run every frame in every phase, so a selection tint keeps recovering even
            // during fades. Because the check is for exactly 255, a start value must differ from
            // 255 by a multiple of 10.
            if (!(colorNum1 == 255)) colorNum1 += 10;
            if (!(colorNum2 == 255)) colorNum2 += 10;
        }
        /// <summary>
        /// Reset all for this class.
        /// </summary>
        public void Reset()
        {
            // Restores cursors, selections, flags and tints but leaves transIn alone; Open is what
            // restarts the fade-in.
            p1IconPos = new Vector2(235, 365);
            p2IconPos = new Vector2(485, 365);

            p1Selected = -1;
            p2Selected = -2;

            joinGameFlash = 0;

            playGame = false;
            exit = false;
            confirmExit = false;

            colorNum1 = 255;
            colorNum2 = 255;
            p1SelectFlash = 200;
            p2SelectFlash = 200;
            transitionNum = 0;
        }

        /// <summary>
        /// Need to set unlocked characters and player 1 index.
        /// </summary>
        /// <param name="unlockedChars"></param>
        /// <param name="p1index"></param>
        public void Open(bool[] unlockedChars, PlayerIndex p1index)
        {
            // The array is kept by reference, so UnlockAll later writes into the caller's own
            // array.
            this.unlockedChars = unlockedChars;
            this.p1index = p1index;

            playGame = false;
            transitionNum = 0;
            // Clears playGame and the fade-out but not exit or any selection, so reopening without
            // Reset keeps the earlier choices.
            transIn = 290;
        }

        /// <summary>
        /// Controls for player 1.
        /// </summary>
        public void Controls()
        {
            // Every button check compares against prevPad1, which is saved at the end of this
            // method, so a held button acts once, on the frame it goes down.
            GamePadState pad = GamePad.GetState(p1index);

            // While the exit prompt is open, only A (confirm) and B (cancel) are read, and the
            // cursor stays put.
            if (confirmExit)
            {
                if (pad.IsButtonDown(Buttons.A)
                    && prevPad1.IsButtonUp(Buttons.A))
                {
                    exit = true;
                }
                else if (pad.IsButtonDown(Buttons.B)
                    && prevPad1.IsButtonUp(Buttons.B))
                {
                    confirmExit = false;
                    soundbank.PlayCue("Back");
                }
            }

            else if (p1Selected == -1)
            {
                // Stick Y is negated because stick up is positive while screen Y grows downward.
                Vector2 thumbVec = new Vector2(pad.ThumbSticks.Left.X,
                                                           pad.ThumbSticks.Left.Y * -1);

                // Normalizing gives a fixed 5 pixels a frame at any tilt; the zero check keeps a
                // zero vector from being normalized.
                if (thumbVec != new Vector2(0, 0))
                    p1IconPos += Vector2.Normalize(thumbVec) * 5;


                if (pad.IsButtonDown(Buttons.A)
                    && prevPad1.IsButtonUp(Buttons.A))
                {
                    Rectangle iconRect = new Rectangle((int)p1IconPos.X, (int)p1IconPos.Y,
                                                       texs[2].Width, texs[2].Height);

                    if (iconRect.Intersects(exitRect))
                    { confirmExit = true; }
                    else
                    {
                        // A press over a gap, over two slots at once or over a locked slot leaves
                        // p1Selected at -1 and plays no sound.
                        p1Selected = GetCharacterNum(iconRect);

                        if (p1Selected != -1)
                        {
                            p1SelectFlash = 255;
                            colorNum1 = 135;
                            soundbank.PlayCue("SelectChar");
                        }
                    }
                }
            }
            else
            {
                // Once player 1 has chosen, the cursor is hidden and frozen; B returns to choosing
                // and restores the translucent preview.
                if (pad.IsButtonDown(Buttons.B)
                    && prevPad1.IsButtonUp(Buttons.B))
                {
                    p1Selected = -1;
                    p1SelectFlash = 200;
                    colorNum1 = 255;
                }
                else if (p1Selected != -1 
                    && (p2Selected == -2 || p2Selected != -1)
                    && pad.IsButtonDown(Buttons.Start)
                    && prevPad1.IsButtonUp(Buttons.Start))
                {
                    // The start condition reduces to p2Selected != -1, so start is blocked only
                    // while a joined second player is still choosing.
                    playGame = true;
                    soundbank.PlayCue("Continue");
                }
            }

            prevPad1 = pad;
        }
        /// <summary>
        /// Controls for player 2.
        /// </summary>
        public void ControlsP2()
        {
            // Mirrors player 1's controls on the joined pad, without the exit option, with
            // prevPad2 doing the press-edge detection.
            GamePadState pad = GamePad.GetState(p2index);

            // While choosing, B drops player 2 out entirely, back to -2, rather than just
            // deselecting.
            if (p2Selected == -1)
            {
                Vector2 thumbVec = new Vector2(pad.ThumbSticks.Left.X,
                                                           pad.ThumbSticks.Left.Y * -1);

                if (thumbVec != new Vector2(0, 0))
                    p2IconPos += Vector2.Normalize(thumbVec) * 5;

                if (pad.IsButtonDown(Buttons.A)
                    && prevPad2.IsButtonUp(Buttons.A))
                {
                    p2Selected = GetCharacterNum(new Rectangle((int)p2IconPos.X, (int)p2IconPos.Y,
                                                           texs[3].Width, texs[3].Height));

                    if (p2Selected != -1)
                    {
                        p2SelectFlash = 255;
                        colorNum2 = 135;
                        soundbank.PlayCue("SelectChar");
                    }
                }
                else if (pad.IsButtonDown(Buttons.B)
                    && prevPad2.IsButtonUp(Buttons.B))
                    p2Selected = -2;
            }
            else
            {
                if (pad.IsButtonDown(Buttons.B)
                   && prevPad2.IsButtonUp(Buttons.B))
                {
                    p2Selected = -1;
                    p2SelectFlash = 200;
                    colorNum2 = 255;
                }
                else if(p1Selected != -1 && p2Selected != -1
                    && pad.IsButtonDown(Buttons.Start)
                    && prevPad2.IsButtonUp(Buttons.Start))
                {
                    // Player 2 can start only when both players have chosen characters.
                    playGame = true;
                    soundbank.PlayCue("Continue");
                }
            }

            prevPad2 = pad;
        }
        public void SelectPlayer2()
        {
            // Pads are scanned One to Four, and the first one other than player 1's that has Start
            // held becomes player 2. A held Start counts here, not only a fresh press.
            GamePadState[] allPad = new GamePadState[4];

            allPad[0] = GamePad.GetState(PlayerIndex.One);
            allPad[1] = GamePad.GetState(PlayerIndex.Two);
            allPad[2] = GamePad.GetState(PlayerIndex.Three);
            allPad[3] = GamePad.GetState(PlayerIndex.Four);

            for (int i = 0; i < 4; i++)
            {
                PlayerIndex index;

                if (i == 0) index = PlayerIndex.One;
                else if (i == 1) index = PlayerIndex.Two;
                else if (i == 2) index = PlayerIndex.Three;
                else index = PlayerIndex.Four;

                if (index == p1index)
                { }
                else if (allPad[i].IsButtonDown(Buttons.Start))
                {
                    if (i == 0) p2index = PlayerIndex.One;
                    else if (i == 1) p2index = PlayerIndex.Two;
                    else if (i == 2) p2index = PlayerIndex.Three;
                    else p2index = PlayerIndex.Four;

                    // Joining enters the choosing state but leaves p2IconPos where it was; Reset
                    // is what puts it back at (485, 365).
                    p2Selected = -1;
                    return;
                }
            }
        }

        public void UnlockAll()
        {
            // Needs Open to have run first, since the array is null before that.
            for (int i = 0; i < unlockedChars.Length; i++)
                unlockedChars[i] = true;
        }

        public void KeepIconsInBounds()
        {
            // Clamps the cursor to x 30 through 740 and y 30 through 420, inside the 800 by 480
            // area the overlays cover.
            if (p1IconPos.X < 30) p1IconPos.X = 30;
            if (p1IconPos.Y < 30) p1IconPos.Y = 30;
            if (p1IconPos.X > 800 - 60) p1IconPos.X = 800 - 60;
            if (p1IconPos.Y > 480 - 60) p1IconPos.Y = 480 - 60;

            if (!(p2Selected == -2))
            {
                if (p2IconPos.X < 30) p2IconPos.X = 30;
                if (p2IconPos.Y < 30) p2IconPos.Y = 30;
                if (p2IconPos.X > 800 - 60) p2IconPos.X = 800 - 60;
                if (p2IconPos.Y > 480 - 60) p2IconPos.Y = 480 - 60;
            }
        }

        public void Draw(SpriteBatch sb)
        {
            sb.Draw(texs[0], new Vector2(0, 0), Color.White); //Background
            DrawRoster(sb);

            DrawBigChar(sb, 175, p1IconPos, p1SelectFlash, colorNum1);
            sb.Draw(texs[9], new Rectangle(301, 428, 27, 21), Color.White); //1P

            if (!(p2Selected == -2))
            {
                DrawBigChar(sb, 425, p2IconPos, p2SelectFlash, colorNum2);
                sb.Draw(texs[10], new Rectangle(551, 428, 31, 21), Color.White); //2P
            }
            else
            {
                // The counter runs 1 to 27 with the prompt shown and 28 to 37 hidden, then wraps
                // to 0, giving a blink every 37 draws.
                joinGameFlash++;
                if (joinGameFlash < 28)
                    sb.Draw(texs[7], new Vector2(415, 370), Color.White); //"Join Game"

                if (joinGameFlash > 36) joinGameFlash = 0;
            }

            DrawExit(sb);
            // A cursor shows only while its player is choosing; a chosen player and an unjoined
            // second player show none.
            if (p1Selected == -1)
                sb.Draw(texs[2], p1IconPos, Color.White);

            if (p2Selected == -1)
                sb.Draw(texs[3], p2IconPos, Color.White);

            DrawTitle(sb);
            // Once start or exit is chosen, the fade-out overlay covers everything, its alpha
            // rising with transitionNum.
            if (playGame || exit)
                sb.Draw(texs[8], new Rectangle(0, 0, 800, 480), new Color(0, 0, 0, transitionNum));

            sb.Draw(texs[8], new Rectangle(0, 0, 800, 480), new Color(0, 0, 0, transIn));
        }

        public void DrawExit(SpriteBatch sb)
        {
            sb.Draw(texs[11], exitRect, Color.White);
            if (confirmExit)
                sb.Draw(texs[12], new Vector2(300, 110), Color.White);
        }

        public void DrawTitle(SpriteBatch sb)
        {
            if (!exit && !playGame)
            {
                // Uses the same readiness rule as the Start checks: player 1 has chosen, and
                // player 2 is either absent or has chosen.
                if (p1Selected != -1 && (p2Selected == -2 || p2Selected != -1))
                    sb.Draw(texs[6], new Rectangle(0, 169, 800, 63), Color.White);
                else
                    sb.Draw(texs[5], new Rectangle(281, 36, 239, 31), Color.White);
            }
        }
        /// <summary>
        /// Draw big character icon with special attributes.
        /// </summary>
        /// <param name="sb"></param>
        /// <param name="posX"></param>
        /// <param name="pIcon"></param>
        /// <param name="transitionNum"></param>
        /// <param name="colorNum"></param>
        public void DrawBigChar(SpriteBatch sb, int posX, Vector2 pIcon, int transitionNum, int colorNum)
        {
            // The preview follows whatever slot lies under the cursor, chosen or not, and sizes
            // the hit box from texs[2] for both players.
            Rectangle icon = new Rectangle((int)pIcon.X, (int)pIcon.Y, texs[2].Width,texs[2].Height);
            int charNum = GetCharacterNum(icon);

            // When no valid slot is under the cursor, the preview uses frame 12 of the sheet.
            if (charNum == -1) charNum = 12;

            int sheetY = 0;
            // The sheet holds 7 frames of 200 by 200 per row. Index 9 becomes column 2 of row 2,
            // source (400, 200), and 12 becomes (1000, 200).
            if (charNum > 6)
            {
                charNum -= 7;
                sheetY += 200;
            }

            sb.Draw(texs[4], new Vector2(posX, 260), new Rectangle(200 * charNum, sheetY, 200, 200),
                   new Color(colorNum, colorNum, colorNum,transitionNum));
        }

        public int GetCharacterNum(Rectangle playerIcon)
        {
            int retNum = 0;
            int intersection = 0;

            for (int i = 0; i < charRects.Length; i++)
            {
                if (playerIcon.Intersects(charRects[i]))
                {
                    retNum = i;
                    intersection++;
                }
            }

            // Returns an index only when exactly one slot overlaps and that character is unlocked.
            // No overlap, or two overlaps as when straddling the 10 to 15 pixel gaps between
            // slots, gives -1.
            if (intersection == 1 && unlockedChars[retNum] == true) 
                return retNum;
            else
                return -1;
        }
        /// <summary>
        /// Sets the roster spots on the roster. Sorry. There are lots.
        /// </summary>
        public void SetRectangles()
        {
            // Slots are 80 by 105 in two rows at y 75 and 195, with columns at x 135, 225, 315,
            // 405, 495 and 585. Index order differs from screen order: the top row reads 8, 7, 0,
            // 9, 10, 4 and the bottom row 2, 3, 6, 1, 11, 5.
            charRects[0] = new Rectangle(315, 75, 80, 105);
            charRects[1] = new Rectangle(405, 195, 80, 105);
            charRects[2] = new Rectangle(135, 195, 80, 105);
            charRects[3] = new Rectangle(225, 195, 80, 105);

            charRects[4] = new Rectangle(585, 75, 80, 105);
            charRects[5] = new Rectangle(585, 195, 80, 105);
            charRects[6] = new Rectangle(315, 195, 80, 105);
            charRects[7] = new Rectangle(225, 75, 80, 105);

            charRects[8] = new Rectangle(135, 75, 80, 105);
            charRects[9] = new Rectangle(405, 75, 80, 105);
            charRects[10] = new Rectangle(495, 75, 80, 105);
            charRects[11] = new Rectangle(495, 195, 80, 105);
        }
        public void DrawRoster(SpriteBatch sb)
        {
            // Slots 0, 9, 6 and 1 always show their portrait; every other slot shows the frame at
            // source x 0 while locked.
            sb.Draw(texs[1], new Vector2(charRects[0].X, charRects[0].Y),
                    new Rectangle(240, 0, 80, 105), Color.White);
            sb.Draw(texs[1], new Vector2(charRects[9].X, charRects[9].Y),
                    new Rectangle(320, 0, 80, 105), Color.White);
            sb.Draw(texs[1], new Vector2(charRects[6].X, charRects[6].Y),
                    new Rectangle(720, 0, 80, 105), Color.White);
            sb.Draw(texs[1], new Vector2(charRects[1].X, charRects[1].Y),
                    new Rectangle(800, 0, 80, 105), Color.White);

            // Portraits come from one strip of 80 by 105 frames, so source x 560 is frame 7 of the
            // strip.
            if(unlockedChars[2])
                sb.Draw(texs[1], new Vector2(charRects[2].X, charRects[2].Y),
                    new Rectangle(560, 0, 80, 105), Color.White);
            else
                sb.Draw(texs[1], new Vector2(charRects[2].X, charRects[2].Y),
                    new Rectangle(0, 0, 80, 105), Color.White);

            if(unlockedChars[3])
                sb.Draw(texs[1], new Vector2(charRects[3].X, charRects[3].Y),
                    new Rectangle(640, 0, 80, 105), Color.White);
            else
                sb.Draw(texs[1], new Vector2(charRects[3].X, charRects[3].Y),
                    new Rectangle(0, 0, 80, 105), Color.White);

            if(unlockedChars[4])
            sb.Draw(texs[1], new Vector2(charRects[4].X, charRects[4].Y),
                    new Rectangle(480, 0, 80, 105), Color.White);
            else
                sb.Draw(texs[1], new Vector2(charRects[4].X, charRects[4].Y),
                    new Rectangle(0, 0, 80, 105), Color.White);

            if (unlockedChars[5])
                sb.Draw(texs[1], new Vector2(charRects[5].X, charRects[5].Y),
                    new Rectangle(960, 0, 80, 105), Color.White);
            else
                sb.Draw(texs[1], new Vector2(charRects[5].X, charRects[5].Y),
                    new Rectangle(0, 0, 80, 105), Color.White);

            if(unlockedChars[7])
            sb.Draw(texs[1], new Vector2(charRects[7].X, charRects[7].Y),
                    new Rectangle(160, 0, 80, 105), Color.White);
            else
                sb.Draw(texs[1], new Vector2(charRects[7].X, charRects[7].Y),
                    new Rectangle(0, 0, 80, 105), Color.White);

            if(unlockedChars[8])
            sb.Draw(texs[1], new Vector2(charRects[8].X, charRects[8].Y),
                    new Rectangle(80, 0, 80, 105), Color.White);
            else
                sb.Draw(texs[1], new Vector2(charRects[8].X, charRects[8].Y),
                    new Rectangle(0, 0, 80, 105), Color.White);

            if(unlockedChars[10])
            sb.Draw(texs[1], new Vector2(charRects[10].X, charRects[10].Y),
                    new Rectangle(400, 0, 80, 105), Color.White);
            else
                sb.Draw(texs[1], new Vector2(charRects[10].X, charRects[10].Y),
                    new Rectangle(0, 0, 80, 105), Color.White);

            if(unlockedChars[11])
            sb.Draw(texs[1], new Vector2(charRects[11].X, charRects[11].Y),
                    new Rectangle(880, 0, 80, 105), Color.White);
            else
                sb.Draw(texs[1], new Vector2(charRects[11].X, charRects[11].Y),
                    new Rectangle(0, 0, 80, 105), Color.White);
        }
    }
}
