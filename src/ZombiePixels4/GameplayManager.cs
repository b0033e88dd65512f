/*
 * Runs one play session: each frame it scrolls the map around one or two players, passes the
 * resulting shift to players and zombies, tracks revives, wave ends, game over and victory,
 * unlocks characters in the save data and draws the HUD. AssignPlayers and AssignMap must be
 * called before Start, because Start, Update and Draw read p1 and map directly. Update moves
 * through states in a fixed order: an end-game effect if one is busy, then a fade counted down by
 * transitionNum, then play. During play, UpdateWave and PrepareNextRound take turns, switched by
 * the waveOver flag.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace ZombiePixels4
{
    class GameplayManager
    {
        /// <summary>
        /// A null p2 means single-player; almost every method branches on it.
        /// </summary>
        Player p1, p2;
        ZombieManager zombieManager;

        Map map;

        /// <summary>
        /// Texture slots are fixed indices supplied by the caller and shared with the child effects
        /// and the zombie manager.
        /// </summary>
        Texture2D[] texs;
        WaveCompleteSign waveCompSign;
        EndGameEffects endGame;
        SaveData saveData;
        CharUnlock charUnlock;
        Tutorial tutorial;

        SoundBank soundbank;

        /// <summary>
        /// Set when the current wave ends. While it is true, Update calls PrepareNextRound instead
        /// of UpdateWave, and the HUD shows the ready prompts.
        /// </summary>
        bool waveOver = false;

        /// <summary>
        /// Alpha of the black overlay that Draw lays over the whole screen. Update subtracts 10 per
        /// frame until it reaches 0, so from 290 play begins after 29 frames.
        /// </summary>
        int transitionNum = 290;

        /// <summary>
        /// Stays true only until either player owns more than one weapon, which shows the
        /// switch-attack hint once and clears it.
        /// </summary>
        bool isTutorial = false;

        /// <summary>
        /// Builds the overlay effects once. Initialize then creates the zombie manager and can be
        /// called again to replace it.
        /// </summary>
        public GameplayManager(Texture2D[] texs, SoundBank soundbank)
        {
            this.texs = texs;
            this.soundbank = soundbank;

            waveCompSign = new WaveCompleteSign(texs[15]);
            endGame = new EndGameEffects(texs[16], texs[0]);
            charUnlock = new CharUnlock(texs[18]);
            tutorial = new Tutorial(texs[19]);

            Initialize();
        }

        public void Initialize()
        {
            zombieManager = new ZombieManager(texs[1], texs[12], texs[13], texs[2], texs[14], texs[6], soundbank);

        }

        /// <summary>
        /// Player numbers are 1 when playing alone, and 3 for p1 with 2 for p2 in co-op. The zombie
        /// manager mode combines map and player count: map 0 gives 0 solo or 1 co-op, and any other
        /// map gives 2 solo or 3 co-op.
        /// </summary>
        public void Start(SaveData saveData, bool tutorial)
        {
            this.saveData = saveData;
            isTutorial = tutorial;

            if (tutorial)
                this.tutorial.ShowIntro();

            // Restarts the fade so every session opens from a dark screen.
            transitionNum = 290;

            if (p2 == null)
            {
                p1.SetPlayerNum(1);
                if (map.MapNum() == 0)
                    zombieManager.Start(0);
                else
                    zombieManager.Start(2);
            }
            else
            {
                p1.SetPlayerNum(3);
                p2.SetPlayerNum(2);
                if (map.MapNum() == 0)
                    zombieManager.Start(1);
                else
                    zombieManager.Start(3);
            }
        }

        /// <summary>
        /// Reports true once the end-game effect's MainMenu returns true, and resets that effect so
        /// the next session starts without it.
        /// </summary>
        public bool MainMenu()
        {
            if (endGame.MainMenu())
            {
                endGame.Reset();

                return true;
            }

            return false;
        }

        public void AssignPlayers(Player p1)
        {
            this.p1 = p1;
            // Clearing p2 puts every later call into single-player mode.
            this.p2 = null;

            endGame.SetIndexs(p1.GetIndex());
        }

        public void AssignPlayers(Player p1, Player p2)
        {
            this.p1 = p1;
            this.p2 = p2;

            endGame.SetIndexs(p1.GetIndex(), p2.GetIndex());
        }

        public void AssignMap(Map map)
        {
            this.map = map;

            map.setTempTex(texs[0]);
        }

        /// <summary>
        /// Clears wave state and the fade and resets the zombie manager; players, map and save data
        /// stay as they are.
        /// </summary>
        public void Reset()
        {
            waveOver = false;
            transitionNum = 290;

            zombieManager.Reset();            
        }

        public void Update()
        {            
            // Unlock checks run every frame, even during the fade and the end-game effect.
            UpdateCharUnlock();

            if (tutorial.isBusy())
                tutorial.Update();

            //Switch attack option
            if (isTutorial && !p1.isShopOpen() && (p2 == null || !p2.isShopOpen()))
            {
                // Fires once: clearing isTutorial keeps the hint from showing again. The check is
                // skipped while either shop is open.
                if (p1.MoreThanOneWeapon() || (p2 != null && p2.MoreThanOneWeapon()))
                {
                    isTutorial = false;
                    tutorial.ShowSwitchAtks();
                }
            }

            //Check to see if game over or won game or wave completed
            if (endGame.IsBusy())
            {
                // While an end-game effect plays, players still update with a zero map shift, but
                // zombies and waves are not updated.
                endGame.Update();

                p1.Update(map.GetRects, map.GetPositions, new Vector2(0, 0), zombieManager);

                if (p2 != null)
                    p2.Update(map.GetRects, map.GetPositions, new Vector2(0, 0), zombieManager);
            }
            //Transition into new game
            else if (transitionNum == 0)
            {
                //Update player
                if (!p1.Paused())
                {
                    // The pause is read from p1 only. The scroll offset is computed before any
                    // player or zombie updates, so all of them receive the same shift this frame.
                    Vector2 mapChange = new Vector2(0, 0);
                    if (p2 == null)
                        mapChange = MoveMapP1Only();
                    else
                        mapChange = MoveMap2Player();

                    p1.Update(map.GetRects, map.GetPositions, mapChange, zombieManager);

                    if (p2 != null)
                        p2.Update(map.GetRects, map.GetPositions, mapChange, zombieManager);

                    //Update waves
                    if (!tutorial.isBusy())
                    {
                        // Zombies and waves advance only while the tutorial overlay is idle.
                        // Players can still move during it.
                        if (p2 == null)
                            zombieManager.Update(p1, mapChange, map.GetSpawnPointsRects(), map.GetSpawnPoints());
                        else
                            zombieManager.Update(p1, p2, mapChange, map.GetSpawnPointsRects(), map.GetSpawnPoints());

                        // Alternates between playing a wave and waiting for every player to be
                        // ready.
                        if (!waveOver)
                            UpdateWave(mapChange);
                        else
                            PrepareNextRound();
                    }
                }
                else
                    p1.Update(map.GetRects, map.GetPositions, new Vector2(0, 0), zombieManager);
            }
            else
                transitionNum -= 10;

            // The wave sign animates every frame, whatever the state.
            waveCompSign.Update();
        }

        /// <summary>
        /// Each check first requires its flag to be false, so each unlock fires once. Several can
        /// fire in the same frame, and each one shows the banner and plays the cue. Wave conditions
        /// also need WaveGoing to be false, so the wave must already be finished.
        /// </summary>
        public void UpdateCharUnlock()
        {
            // Writes go to the array returned by the save data's CharactersUnlocked property.
            bool[] charUnlocked = saveData.CharactersUnlocked;

            if (!charUnlocked[7] && p2 != null)
            {
                charUnlocked[7] = true;
                charUnlock.Show();
                soundbank.PlayCue("NewChar");
            }

            if (!charUnlocked[11] && map.MapNum() == 1)
            {
                charUnlocked[11] = true;
                charUnlock.Show();
                soundbank.PlayCue("NewChar");
            }

            // Wave 10 finished on map 1.
            if (!charUnlocked[3] && map.MapNum() == 1 && zombieManager.WaveNum() == 10 && !zombieManager.WaveGoing())
            {
                charUnlocked[3] = true;
                charUnlock.Show();
                soundbank.PlayCue("NewChar");
            }

            // Final wave finished on map 1.
            if (!charUnlocked[4] && map.MapNum() == 1 && zombieManager.WaveNum() == zombieManager.MaxWave() && !zombieManager.WaveGoing())
            {
                charUnlocked[4] = true;
                charUnlock.Show();
                soundbank.PlayCue("NewChar");
            }

            // The same pair of wave checks as above, for map 0.
            if (!charUnlocked[10] && map.MapNum() == 0 && zombieManager.WaveNum() == 10 && !zombieManager.WaveGoing())
            {
                charUnlocked[10] = true;
                charUnlock.Show();
                soundbank.PlayCue("NewChar");
            }

            if (!charUnlocked[8] && map.MapNum() == 0 && zombieManager.WaveNum() == zombieManager.MaxWave() && !zombieManager.WaveGoing())
            {
                charUnlocked[8] = true;
                charUnlock.Show();
                soundbank.PlayCue("NewChar");
            }

            // Either player reaching exactly 5 lives counts.
            if (!charUnlocked[2]
                && (p1.GetPlayerStats.lives == 5 
                || (p2 != null && p2.GetPlayerStats.lives == 5)))
            {
                charUnlocked[2] = true;
                charUnlock.Show();
                soundbank.PlayCue("NewChar");
            }

            // Exp of 7000 or more only counts while the current wave is not the final one.
            if (!charUnlocked[5] 
                && (p1.GetPlayerStats.exp >= 7000 || (p2 != null && p2.GetPlayerStats.exp >= 7000))
                && zombieManager.WaveNum() != zombieManager.MaxWave())
            {
                charUnlocked[5] = true;
                charUnlock.Show();
                soundbank.PlayCue("NewChar");
            }
        }

        /// <summary>
        /// The game-over branch does not return, so the revive and wave-end checks still run in the
        /// same call. In co-op, game over needs both players' lives below 0.
        /// </summary>
        public void UpdateWave(Vector2 playerMoveVel)
        {
            //Check if game over
            if ((p2 == null && p1.GetPlayerStats.lives < 0) || 
                (p2 != null && p1.GetPlayerStats.lives < 0 && p2.GetPlayerStats.lives < 0))
            {
                endGame.PlayGameOver();

                soundbank.PlayCue("Lose");
                // Stops the background music so only the result cue is heard.
                MediaPlayer.Stop();
            }

            //Check if can revive
            if (!p1.Alive() && p1.GetTime() == 4)
            {
                p1.Revive();
                zombieManager.KillAllZombies();
            }
            if (p2 != null && !p2.Alive() && p2.GetTime() == 4)
            {
                p2.Revive();
                zombieManager.KillAllZombies();
            }

            //Check if wave is over
            if (!zombieManager.WaveGoing())
            {
                // If the finished wave was the last one, the game is won; otherwise only the
                // wave-complete sign is shown.
                if (zombieManager.WaveNum() == zombieManager.MaxWave())
                {
                    endGame.PlayWonGame();

                    soundbank.PlayCue("Win");
                    MediaPlayer.Stop();
                }
                else
                {
                    waveCompSign.Play();
                }

                // From the next frame on, Update calls PrepareNextRound.
                waveOver = true;

                p1.EndWave();

                if (p2 != null)
                {
                    p2.EndWave();

                    // Dead players are brought back for the next wave through NewWaveRevive rather
                    // than the timed revive.
                    if (!p2.Alive())
                        p2.NewWaveRevive();
                }

                if (!p1.Alive())
                     p1.NewWaveRevive();
            }
        }

        /// <summary>
        /// Starts the next wave only when every player present reports IsReady, then clears
        /// waveOver and hides the sign.
        /// </summary>
        public void PrepareNextRound()
        {
            if (p2 != null)
            {
                if (p2.IsReady() && p1.IsReady())
                {
                    zombieManager.NextWave();

                    waveOver = false;

                    waveCompSign.Hide();
                }
            }
            else
            {
                if (p1.IsReady())
                {
                    zombieManager.NextWave();

                    waveOver = false;

                    waveCompSign.Hide();
                }
            }

        }

        /// <summary>
        /// Keeps the player near a central box spanning x 325 to 475 and y 190 to 290. Moving
        /// outward past the box scrolls the map the opposite way and leaves the player still;
        /// otherwise the player moves, as long as they stay within x 25 to 725 and y 25 to 405.
        /// Returns the map shift. Example: at X 480 with a step of +3, the map shifts by -3 and
        /// vel.X is -3.
        /// </summary>
        public Vector2 MoveMapP1Only()
        {
            Rectangle aim = new Rectangle(325, 190, 150, 100);
            Vector2 mapPosition = map.GetMapPosition;

            Vector2 tmpMove = p1.Move();

            // Each axis is tested on its own, so a move blocked on one axis can still go ahead on
            // the other.
            bool canMoveX = map.CanMove(p1.GetPosition + new Vector2(tmpMove.X, 0));
            bool canMoveY = map.CanMove(p1.GetPosition + new Vector2(0, tmpMove.Y));

            Vector2 vel = new Vector2(0, 0);

            // The left test adds 50 to X, so the player's right side must be left of the box
            // before the map scrolls left.
            if ((p1.GetPositionX > aim.X + aim.Width && tmpMove.X > 0 || p1.GetPositionX + 50 < aim.X && tmpMove.X < 0) && canMoveX)
            {
                map.ChangePosition(-1 * tmpMove.X, 0);
                vel.X -= tmpMove.X;
            }
            else if (p1.GetPositionX + tmpMove.X > 25 && p1.GetPositionX + tmpMove.X < 725 && canMoveX)
                p1.GetPositionX += tmpMove.X;

            // The same rule on the vertical axis, with a lower limit of 405.
            if ((p1.GetPositionY > aim.Y + aim.Height && tmpMove.Y > 0 || p1.GetPositionY + 50 < aim.Y && tmpMove.Y < 0) && canMoveY)
            {
                map.ChangePosition(0, -1 * tmpMove.Y);
                vel.Y -= tmpMove.Y;
            }
            else if (p1.GetPositionY + tmpMove.Y > 25 && p1.GetPositionY + tmpMove.Y < 405 && canMoveY)
                p1.GetPositionY += tmpMove.Y;

            return vel;
        }

        /// <summary>
        /// Same scheme as MoveMapP1Only, but when one player scrolls the map, the other player is
        /// moved back by the same amount so both keep their place on the map. A scroll is allowed
        /// only if the other player stays inside the screen margins and passes map.CanMove;
        /// otherwise the mover walks instead. p1 is processed first, then p2.
        /// </summary>
        public Vector2 MoveMap2Player()
        {
            Rectangle aim = new Rectangle(325, 190, 150, 100);
            Vector2 mapPosition = map.GetMapPosition;

            // Both steps are read before either player moves.
            Vector2 tmpMove1 = p1.Move();
            Vector2 tmpMove2 = p2.Move();

            //p1

            bool canMoveX1 = map.CanMove(p1.GetPosition + new Vector2(tmpMove1.X, 0));
            bool canMoveY1 = map.CanMove(p1.GetPosition + new Vector2(0, tmpMove1.Y));

            Vector2 vel = new Vector2(0, 0);

            if ((p1.GetPositionX > aim.X + aim.Width && tmpMove1.X > 0 || p1.GetPositionX + 50 < aim.X && tmpMove1.X < 0) &&
                map.CanMove(p2.GetPosition - tmpMove1) && (p2.GetPositionX - tmpMove1.X) > 25 && (p2.GetPositionX - tmpMove1.X) < 725 && canMoveX1)
            {
                map.ChangePosition(-1 * tmpMove1.X, 0);
                // Undoes the scroll for p2 so p2 does not slide along with the map.
                p2.GetPositionX -= tmpMove1.X;

                vel.X -= tmpMove1.X;
            }
            else if (p1.GetPositionX + tmpMove1.X > 25 && p1.GetPositionX + tmpMove1.X < 725 && canMoveX1)
                p1.GetPositionX += tmpMove1.X;

            if ((p1.GetPositionY > aim.Y + aim.Height && tmpMove1.Y > 0 || p1.GetPositionY + 50 < aim.Y && tmpMove1.Y < 0) &&
                map.CanMove(p2.GetPosition - tmpMove1) && p2.GetPositionY - tmpMove1.Y > 25 && p2.GetPositionY - tmpMove1.Y < 405 && canMoveY1)
            {
                map.ChangePosition(0, -1 * tmpMove1.Y);
                p2.GetPositionY -= tmpMove1.Y;

                vel.Y -= tmpMove1.Y;
            }
            else if (p1.GetPositionY + tmpMove1.Y > 25 && p1.GetPositionY + tmpMove1.Y < 405 && canMoveY1)
                p1.GetPositionY += tmpMove1.Y;
            
            //p2

            bool canMoveX2 = map.CanMove(p2.GetPosition + new Vector2(tmpMove2.X, 0));
            bool canMoveY2 = map.CanMove(p2.GetPosition + new Vector2(0, tmpMove2.Y));

            // This runs after p1's step has been applied, so the tests use p1's updated position.
            if ((p2.GetPositionX > aim.X + aim.Width && tmpMove2.X > 0 || p2.GetPositionX + 50 < aim.X && tmpMove2.X < 0) &&
                map.CanMove(p1.GetPosition + tmpMove2) && p1.GetPositionX - tmpMove2.X > 25 && p1.GetPositionX - tmpMove2.X < 725 && canMoveX2)
            {
                map.ChangePosition(-1 * tmpMove2.X, 0);
                p1.GetPositionX -= tmpMove2.X;

                vel.X -= tmpMove2.X;
            }
            else if (p2.GetPositionX + tmpMove2.X > 25 && p2.GetPositionX + tmpMove2.X < 725 && canMoveX2)
                p2.GetPositionX += tmpMove2.X;

            if ((p2.GetPositionY > aim.Y + aim.Height && tmpMove2.Y > 0 || p2.GetPositionY + 50 < aim.Y && tmpMove2.Y < 0) &&
                map.CanMove(p1.GetPosition + tmpMove2) && p1.GetPositionY - tmpMove2.Y > 25 && p1.GetPositionY - tmpMove2.Y < 405 && canMoveY2)
            {
                map.ChangePosition(0, -1 * tmpMove2.Y);
                // The same compensation for p1 when p2 scrolls the map vertically.
                p1.GetPositionY -= tmpMove2.Y;

                vel.Y -= tmpMove2.Y;
            }
            else if (p2.GetPositionY + tmpMove2.Y > 25 && p2.GetPositionY + tmpMove2.Y < 405 && canMoveY2)
                p2.GetPositionY += tmpMove2.Y;

            // Holds the sum of both players' scrolls, so shifts from p1 and p2 in the same frame
            // add together.
            return vel;
        }

        /// <summary>
        /// Draws back to front: map, zombies, players with their HUDs, round info, overlay effects,
        /// tutorial, the fade, then the pause image. p2's DrawOver runs before p1's, so p1's
        /// over-layer covers p2.
        /// </summary>
        public void Draw(SpriteBatch sb)
        {
            map.Draw(sb);

            zombieManager.Draw(sb);

            p1.Draw(sb);
            DisplayPlayerInfoP1(sb);

            if (p2 != null)
            {
                p2.Draw(sb);
                
                DisplayPlayerInfoP2(sb);

                p2.DrawOver(sb);
            }

            p1.DrawOver(sb);

            DisplayRoundInfo(sb);

            waveCompSign.Draw(sb);
            endGame.Draw(sb);
            charUnlock.Draw(sb);

            if (tutorial.isBusy())
                tutorial.Draw(sb);

            // Covers the 800×480 screen in black, using transitionNum as alpha, so the scene fades
            // in as Update counts it down.
            sb.Draw(texs[0], new Rectangle(0, 0, 800, 480), new Color(0, 0, 0, transitionNum));

            // Pause is read from p1 only.
            if (p1.Paused())
                sb.Draw(texs[17], new Vector2(304, 220), Color.White);
        }

        /// <summary>
        /// Centres a label plus digits around x 400, picking each digit from a strip of 24 px cells
        /// by digit value. Example: wave 12 has two digits, so x = 400 - width/2 - 20 - 8. The
        /// digits then sit 19 and 38 px past the label's right edge.
        /// </summary>
        public void DisplayRoundInfo(SpriteBatch sb)
        {
            int y = 40;

            int num = zombieManager.WaveNum();
            int tmp = 400 - texs[5].Width / 2 
                - num.ToString().Length * 20 / 2 -7 - 1;

            sb.Draw(texs[5], new Rectangle(tmp, y, texs[5].Width, texs[5].Height), Color.White);
            tmp += texs[5].Width;

            for (int i = 0; i < num.ToString().Length; i++)
                sb.Draw(texs[6], new Vector2(tmp + (i + 1) * 19, y), new Rectangle(24 * int.Parse(num.ToString().Substring(i, 1)), 0, 24, 37), Color.White);


            y += 20;
            // Second row, 20 px lower, shows how many zombies are in the manager's list, with 18
            // px digit spacing.
            num = zombieManager.Zombies.Count;
            tmp = 400 - texs[3].Width / 2 - num.ToString().Length * 17 / 2 - 6;

            sb.Draw(texs[3], new Rectangle(tmp, y, texs[3].Width, texs[3].Height), Color.White);
            tmp += texs[3].Width;

            for (int i = 0; i < num.ToString().Length; i++)
                sb.Draw(texs[4], new Vector2(tmp + (i + 1) * 18, y), new Rectangle(24 * int.Parse(num.ToString().Substring(i, 1)), 0, 24, 37), Color.White);
        }

        /// <summary>
        /// Left-hand HUD at x 50. The name sprite row is chosen by playerSelected in 41 px rows,
        /// and lives are icons spaced 30 px apart. The revive countdown shows 3 minus the first
        /// digit of GetTime(), so a time of 1 shows digit 2; it is hidden once lives reach -1.
        /// </summary>
        public void DisplayPlayerInfoP1(SpriteBatch sb)
        {
            int y = 30;

            //Draw player name
            sb.Draw(texs[10] /*name button*/, new Vector2(49, y - 6), new Rectangle(0, 41 * p1.GetPlayerStats.playerSelected, texs[10].Width, 41), Color.White);

            //Lives
            for (int i = 0; i < p1.GetPlayerStats.lives; i++)
                sb.Draw(texs[7], new Vector2(50 + i * 30, y + 30), Color.White);

            //Ammo
            sb.Draw(texs[8], new Vector2(50, y + 60), Color.White);
            // A negative ammo count is drawn as a single infinity cell instead of digits.
            if (p1.GetAmmo() < 0)//Use infinite ammo image
                sb.Draw(texs[4], new Vector2(50 + 28, y + 60 + 3), new Rectangle(238, 0, 33, 20), Color.White);
            else
            {
                for (int i = 0; i < p1.GetAmmo().ToString().Length; i++)
                    sb.Draw(texs[4], new Vector2(50 + 10 + (i + 1) * 18, y + 60 + 3), new Rectangle(24 * int.Parse(p1.GetAmmo().ToString().Substring(i, 1)), 0, 24, 37), Color.White);
            }

            //EXP
            sb.Draw(texs[9], new Vector2(50, y + 90), Color.White);
            // Exp digits are drawn left to right, 18 px apart, from the digit strip.
            for (int i = 0; i < p1.GetPlayerStats.exp.ToString().Length; i++)
                sb.Draw(texs[4], new Vector2(50 + 10 + (i + 1) * 18, y + 90 + 3), new Rectangle(24 * int.Parse(p1.GetPlayerStats.exp.ToString().Substring(i, 1)), 0, 24, 37), Color.White);

            //Revive timer
            if (!p1.Alive() && p1.GetPlayerStats.lives != -1)
                sb.Draw(texs[6], new Vector2(50 + 30, y + 120), new Rectangle(24 * (3 - int.Parse(p1.GetTime().ToString().Substring(0, 1))), 0, 24, 37), Color.White);

            // Ready prompts appear only between waves with the shop closed. The second row uses
            // sheet row 74 when ready and row 37 when not.
            if (waveOver && !p1.isShopOpen())
            {
                sb.Draw(texs[11], new Vector2(50, y + 130), new Rectangle(0, 0, 200, 37), Color.White);
                if (p1.IsReady())
                    sb.Draw(texs[11], new Vector2(50, y + 130 + 37), new Rectangle(0, 74, 200, 37), Color.White);
                else
                    sb.Draw(texs[11], new Vector2(50, y + 130 + 37), new Rectangle(0, 37, 200, 37), Color.White);
            }
        }

        /// <summary>
        /// Mirror of the p1 HUD, anchored on the right at posRight. Lives and digits grow
        /// leftwards, and digit loops run i from Length-1 down to 0, reading character Length-1-i.
        /// For ammo 45, i=1 draws 4 at x 681 and i=0 draws 5 at x 699.
        /// </summary>
        public void DisplayPlayerInfoP2(SpriteBatch sb)
        {
            int y = 30;
            int posRight = 727;

            //Draw player name
            sb.Draw(texs[10] /*name button*/, new Vector2(posRight + 30 - GetWidthP2SelectName(p2.GetPlayerStats.playerSelected),
                y - 6), new Rectangle(0, 41 * p2.GetPlayerStats.playerSelected, texs[10].Width, 41), Color.White);

            //Lives
            for (int i = p2.GetPlayerStats.lives - 1; i >= 0; i--)
                sb.Draw(texs[7], new Vector2(posRight - i * 30, y + 30), Color.White);

            //Ammo
            sb.Draw(texs[8], new Vector2(posRight, y + 60), Color.White);
            if (p2.GetAmmo() < 0)//Use infinite ammo image
                sb.Draw(texs[4], new Vector2(posRight - 10 - 28, y + 60 + 3), new Rectangle(238, 0, 33, 20), Color.White);
            else
            {
                for (int i = p2.GetAmmo().ToString().Length - 1; i >= 0; i--)
                    sb.Draw(texs[4], new Vector2(posRight - 10 - (i + 1) * 18, y + 60 + 3), new Rectangle(24 * int.Parse(p2.GetAmmo().ToString().Substring(p2.GetAmmo().ToString().Length - i - 1, 1))
                        , 0, 24, 37), Color.White);
            }

            //EXP
            sb.Draw(texs[9], new Vector2(posRight, y + 90), Color.White);
            for (int i = p2.GetPlayerStats.exp.ToString().Length - 1; i >= 0; i--)
                sb.Draw(texs[4], new Vector2(posRight - 10 - (i + 1) * 18, y + 90 + 3), new Rectangle(24 * int.Parse(p2.GetPlayerStats.exp.ToString().Substring(
                    p2.GetPlayerStats.exp.ToString().Length - 1 - i, 1)), 0, 24, 37), Color.White);

            //Revive timer
            if (!p2.Alive() && p2.GetPlayerStats.lives != -1)
                sb.Draw(texs[6], new Vector2(posRight - 20, y + 120), new Rectangle(24 * (3 - int.Parse(p2.GetTime().ToString().Substring(0, 1))), 0, 24, 37), Color.White);

            // Same ready prompts, shifted 110 px left of the anchor.
            if (waveOver && !p2.isShopOpen())
            {
                sb.Draw(texs[11], new Vector2(posRight - 110, y + 130), new Rectangle(0, 0, 200, 37), Color.White);
                if (p2.IsReady())
                    sb.Draw(texs[11], new Vector2(posRight - 110, y + 130 + 37), new Rectangle(0, 74, 200, 37), Color.White);
                else
                    sb.Draw(texs[11], new Vector2(posRight - 110, y + 130 + 37), new Rectangle(0, 37, 200, 37), Color.White);
            }
        }

        /// <summary>
        /// Gives the pixel width subtracted from posRight+30 so the p2 name sprite ends at the same
        /// right edge. Selections 0 to 10 have their own widths and any other value gets 165.
        /// Example: selection 1 places the sprite at 727 + 30 - 185 = 572.
        /// </summary>
        public int GetWidthP2SelectName(int pNum)
        {
            if (pNum == 0)
                return 100;
            else if (pNum == 1)
                return 185;
            else if (pNum == 2)
                return 80;
            else if (pNum == 3)
                return 115;
            else if (pNum == 4)
                return 110;
            else if (pNum == 5)
                return 140;
            else if (pNum == 6)
                return 215;
            else if (pNum == 7)
                return 145;
            else if (pNum == 8)
                return 125;
            else if (pNum == 9)
                return 165;
            else if (pNum == 10)
                return 90;
            else
                return 165;
        }

    }
}
