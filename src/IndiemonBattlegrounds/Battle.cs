/*
 * Runs a best-of-three card battle on a 3x3 grid between the player and a computer opponent,
 * advanced once per frame by Update and rendered by Draw. Update gives input to whichever overlay
 * is open (pause screen, element guide, reward box), otherwise steps a fade transition, then a
 * turn state machine: announce who moves, run the player's cursor controls or the opponent's
 * delayed AI move, resolve the placed tile through grid checks, and count round wins and losses.
 * StartNewBattle assigns the decks and reward box that Update and Draw use, so it must run before
 * the screen is revealed; SetIndex sets the controller that every input method reads. The caller
 * polls EndBattle, Won and Lose to learn how the match ended.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Sample;


namespace Sample
{
    class Battle
    {
        /// <summary>
        /// Replaced by a fresh Grid in every StartNewBattle, so each round begins on an empty
        /// board.
        /// </summary>
        Grid grid;
        Deck deck;
        Deck enemyDeck;

        /// <summary>
        /// True when the AI moves next; the player's placement sets it and OponentsTurn clears it,
        /// and because it is never reset between rounds, rounds two and three continue the
        /// alternation from the previous round.
        /// </summary>
        bool opponentsTurn = false;
        /// <summary>
        /// Frames counted by OponentsTurn before the AI acts, so the opponent's move appears after
        /// a visible pause.
        /// </summary>
        int opponentTimer = 0;
        /// <summary>
        /// Set after any tile is placed; while it is true, Update calls grid.GridCheck on
        /// checkGridX/checkGridY every frame until that returns false, and only then looks at round
        /// completion.
        /// </summary>
        bool gridBattleCheck = false;

        Texture2D[] battleTexs;

        /// <summary>
        /// Cursor mode: cardMenu while picking a hand slot, gridMenu while picking a board cell;
        /// Controls keeps exactly one of them true.
        /// </summary>
        bool cardMenu = true;
        bool gridMenu = false;

        /// <summary>
        /// Highlighted hand slot, kept in 0..5; slots whose card Name is "null" are empty and are
        /// skipped by the cursor moves.
        /// </summary>
        int cardNum = 0;
        /// <summary>
        /// Grid cursor column; it moves only within 0..2 in grid mode and is parked at 10 while the
        /// card menu is active.
        /// </summary>
        int gridNumX = 10;
        int gridNumY = 10;

        Random rndGen = new Random();

        /// <summary>
        /// Previous-frame states for edge detection, so a held key or button acts once; shared by
        /// Controls, ElementGuideControls, ControlsRewardBox and PauseScreenControls, which never
        /// run in the same frame.
        /// </summary>
        KeyboardState prevKeys = Keyboard.GetState();
        GamePadState prevPad;
        /// <summary>
        /// CanPauseControls keeps its own previous states because it runs in the same frame just
        /// before Controls; writing prevKeys/prevPad there would make Controls see no change and
        /// drop every press.
        /// </summary>
        GamePadState prevPad2;
        PlayerIndex index;
        KeyboardState prevKeys2 = Keyboard.GetState();

        /// <summary>
        /// Cell of the last placed tile, written by Controls or AI and read by the GridCheck loop
        /// in Update.
        /// </summary>
        int checkGridX = 0;
        int checkGridY = 0;

        BattleShow battleShow;

        /// <summary>
        /// Marks the current round as finished; it also tells TransitionOut whether the fade ends
        /// the whole battle.
        /// </summary>
        bool GameDone = false;
        /// <summary>
        /// Round tallies for the match; reaching 2 on either side ends it and StartNewBattle then
        /// zeroes both.
        /// </summary>
        int wins = 0;
        int losses = 0;

        Texture2D[] gridTexs;
        MenuTurnOrder menuTurnOrder;
        Texture2D[] menuTurnTexs;
        RewardBox rewardBox;
        Texture2D rewardTex;
        SpriteFont font;

        Texture2D tempTex;

        /// <summary>
        /// Fade state: transitionNum climbs by 15 per frame to past 360, then falls back to 0;
        /// starting with transitionOut true makes the first battle open with a fade, and hideScreen
        /// keeps Draw from drawing the battle while the screen is covered.
        /// </summary>
        bool transitionOut = true;
        bool increase = true;
        int transitionNum = 0;
        bool hideScreen = true;

        /// <summary>
        /// One-shot flag raised at the end of the final fade and consumed by EndBattle.
        /// </summary>
        bool ENDBATTLE = false;
        TileList tileList;

        PauseScreen pauseScreen;
        ElementGuide elementGuide;
        bool lose = false;

        Song song;
        Song song2;

        SoundBank soundbank;


        Random rnd = new Random();

        /// <summary>
        /// Whether the turn banner for the current round has been shown; StartNewBattle clears it.
        /// </summary>
        bool decidedTurn = false;

        int money = 0;
        /// <summary>
        /// Opponent level passed to AIGridCheck; 0 makes AI play the first non-empty card on a
        /// random free cell.
        /// </summary>
        int enemyAI = 0;

        /// <summary>
        /// Recomputed every Update; true only on frames where Controls ran or the element guide is
        /// open, and Draw uses it for the blinking highlight and turn prompt.
        /// </summary>
        bool playerTurn = false;
        /// <summary>
        /// Blink counter advanced by Draw, cycling through 0..50.
        /// </summary>
        int aniTimer = 0;

        /// <summary>
        /// Builds the overlays and a first grid; index still holds its default value here, so
        /// SetIndex must pass the real controller to menuTurnOrder later, and tempTex starts as
        /// battleTexs[0] until SetBackground supplies a background.
        /// </summary>
        public Battle(Texture2D[] gridTexs, Texture2D[] battleTexs, Texture2D[] BattleShowTex,Texture2D[] menuTurnTexs, Texture2D rewardTex,SpriteFont font, TileList tileList, Texture2D[] pauseTexs, Song song2, SoundBank soundbank)
        {
            this.battleTexs = battleTexs;
            this.song2 = song2;
            tempTex = battleTexs[0];

            this.gridTexs = gridTexs;
            this.menuTurnTexs = menuTurnTexs;
            this.rewardTex = rewardTex;

            grid = new Grid(3, gridTexs, soundbank);
            
            battleShow = new BattleShow(BattleShowTex[0], BattleShowTex[1]);
            
            menuTurnOrder = new MenuTurnOrder(menuTurnTexs, true,index ,soundbank);

            this.font = font;

            this.tileList = tileList;

            pauseScreen = new PauseScreen(pauseTexs[0], pauseTexs[1], pauseTexs[2], soundbank);
            elementGuide = new ElementGuide(pauseTexs[3]);

            this.soundbank = soundbank;

        }

       
        /// <summary>
        /// Seeds both previous pad states from the chosen controller so a button already held at
        /// that moment is not read as a fresh press.
        /// </summary>
        public void SetIndex(PlayerIndex index)
        {
            this.index = index;
            prevPad = GamePad.GetState(index);
            prevPad2 = GamePad.GetState(index);
            menuTurnOrder.setPlayerIndex(index);
        }

        /// <summary>
        /// Returns true on just one call after the final fade finishes, then clears the flag so
        /// later calls return false.
        /// </summary>
        public bool EndBattle()
        {
            if (ENDBATTLE)
            {
                ENDBATTLE = false;
                return true;
            }
            return false;
        }

        public RewardBox getRewards()
        {
            return rewardBox;
        }

        /// <summary>
        /// Only valid until the next StartNewBattle, which resets wins to 0 once a match has been
        /// decided.
        /// </summary>
        public bool Won()
        {
            if (wins == 2)
            {
                return true;
            }
            return false;
        }
        

        public bool Lose()
        {
            return lose;
        }

        public void Update()
        {
            // Cleared first so it stays false on every frame where no branch below sets it.
            playerTurn = false;

            // An open pause screen takes all input, and because grid.Update sits in the final else
            // branch, the grid does not update while it or the element guide is open.
            if (pauseScreen.isBusy())
            {
                if (pauseScreen.CanControl())
                {
                    PauseScreenControls();
                }
               
            }
            else if (elementGuide.isBusy())
            {
                if (elementGuide.CanControl())
                {
                    ElementGuideControls();
                }
                // Kept true so Draw still shows the player's highlight while the guide covers the
                // battle.
                playerTurn = true;
            }
            else
            {
                // Pausing is allowed only after the fade has finished and while neither side has
                // two round wins.
                if (!transitionOut)
                {
                    if (wins != 2 && losses != 2)
                    {
                        CanPauseControls();
                    }
                }

                if (transitionOut)
                {
                    TransitionOut();
                }
                else
                {
                    // Nothing advances while the turn-order menu or a grid animation is busy.
                    if (!menuTurnOrder.isBusy())
                    {
                        if (!grid.isBusy())
                        {
                            if (gridBattleCheck)
                            {
                                // GridCheck is repeated on the same cell each frame; only when it
                                // returns false is the resolution done and the round result
                                // examined.
                                if (!grid.GridCheck(checkGridX, checkGridY))
                                {
                                    gridBattleCheck = false;
                                    if (grid.AllDone())
                                    {
                                        GameDone = true;
                                        // The round goes to whoever grid.PlayerWin favours; for
                                        // example after a 1-0 start, a second round won makes wins
                                        // 2 and shows the match win with the reward box.
                                        if (grid.PlayerWin())
                                            wins++;
                                        else
                                            losses++;

                                        // A match result shows the won or lost banner, stops the
                                        // music and plays a cue; otherwise only a round banner is
                                        // shown.
                                        if (wins == 2 || losses == 2)
                                        {
                                            if (grid.PlayerWin())
                                            {
                                                MediaPlayer.Stop();
                                                battleShow.ShowWon();
                                                rewardBox.Show();
                                                soundbank.PlayCue("win");
                                            }
                                            else
                                            {
                                                MediaPlayer.Stop();
                                                battleShow.ShowLose();
                                                soundbank.PlayCue("lose");
                                            }
                                        }
                                        else
                                        {
                                            if (grid.PlayerWin())
                                                battleShow.ShowRoundWon();
                                            else
                                                battleShow.ShowRoundLost();
                                        }
                                    }
                                }
                            }
                            else
                            {

                                // Waits for any banner to finish before handling the reward box or
                                // the next turn.
                                if (!battleShow.isBusy())
                                {
                                    if (rewardBox.isBusy())
                                    {
                                        // Input is read only once rewardBox.Input allows it.
                                        if (rewardBox.Input())
                                        {
                                            ControlsRewardBox();
                                        }
                                    }
                                    else
                                    {
                                        // The turn banner is shown once per round; the lose check
                                        // keeps a forfeited match from announcing another turn.
                                        if (!decidedTurn && !lose)
                                        {
                                            decidedTurn = true;
                                            // Only the first round asks menuTurnOrder who starts;
                                            // later rounds use opponentsTurn as left by the
                                            // previous round's last move.
                                            if (wins != 0 || losses != 0)
                                            {
                                                if (opponentsTurn)
                                                {
                                                    //Show Opponants Turn
                                                    battleShow.ShowOpoTurn();
                                                }
                                                else
                                                {
                                                    //Show player Turn
                                                    battleShow.ShowPlayerTurn();
                                                }
                                            }
                                            else if (menuTurnOrder.PlayersTurn())
                                            { 
                                                //Show player Turn
                                                battleShow.ShowPlayerTurn();
                                            }
                                            else
                                            {
                                                opponentsTurn = true;
                                                //Show Opponants Turn
                                                battleShow.ShowOpoTurn();
                                            }
                                        }
                                        else
                                        {
                                            // When a round has ended and its banners are gone,
                                            // either the match ends through a fade or the next
                                            // round starts.
                                            if (GameDone)
                                            {
                                                if (wins == 2 || losses == 2 || lose)
                                                {
                                                    transitionOut = true;
                                                }
                                                else
                                                {
                                                    // wins + losses is 1 after the first round and 2
                                                    // after a 1-1 split, so the second case announces
                                                    // the final round.
                                                    if (wins + losses == 1)
                                                    { //Show Round 2
                                                        battleShow.ShowRound2();
                                                    }
                                                    else
                                                    {
                                                        //Show final round
                                                        battleShow.ShowFinalRound();
                                                    }
                                                    // Reuses the stored decks, money, AI level and song;
                                                    // since neither side has 2 wins and the score is not
                                                    // 0-0, StartNewBattle keeps the tallies, turn order
                                                    // and reward box.
                                                    StartNewBattle(deck, enemyDeck, money, enemyAI, song);
                                                }
                                            }
                                            else
                                            {

                                                // Each frame goes either to the opponent's timed
                                                // move or to the player's controls, never both.
                                                if (opponentsTurn)
                                                {
                                                    OponentsTurn();
                                                }
                                                else
                                                {
                                                    playerTurn = true;
                                                    Controls();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Runs on every unpaused frame, including during the fade and while banners show.
                grid.Update();
            }
        }

        /// <summary>
        /// With steps of 15 from 0, transitionNum reaches 375 on the 25th frame, turns around and
        /// returns to 0 on the 50th, so a full fade lasts 50 frames.
        /// </summary>
        public void TransitionOut()
        {
            if (increase)
                transitionNum += 15;
            else 
                transitionNum -= 15;

            // At the peak the screen is fully covered: mid-match it is revealed and the battle
            // song starts, while a finished match stays hidden.
            if (transitionNum > 360)
            {
                increase = false;
                hideScreen = false;
                if (GameDone)
                    hideScreen = true;
                else
                    MediaPlayer.Play(song);
                
            }
            if (transitionNum <= 0)
            {
                transitionNum = 0;
                transitionOut = false;
                increase = true;

                // Closing a finished match restores song2, resets both decks and raises ENDBATTLE
                // for the caller.
                if (GameDone)
                {
                    MediaPlayer.Play(song2);
                    deck.ResetDeck();
                    enemyDeck.ResetDeck();
                    GameDone = false;
                    ENDBATTLE = true;
                }
            }
        }

        /// <summary>
        /// Right Shift or Start opens the pause screen, edge-detected against prevKeys2/prevPad2.
        /// </summary>
        public void CanPauseControls()
        {
          KeyboardState state = Keyboard.GetState();
            GamePadState pad =GamePad.GetState(index);

            if ((state.IsKeyDown(Keys.RightShift) && prevKeys2.IsKeyUp(Keys.RightShift))
                || pad.IsButtonDown(Buttons.Start) && prevPad2.IsButtonUp(Buttons.Start))
                {
                    pauseScreen.Open();
                }
                
            prevKeys2 = state;
            prevPad2 = pad;
        }

        /// <summary>
        /// Y or B closes the guide, so the same key that opened it also closes it.
        /// </summary>
        public void ElementGuideControls()
        {
            KeyboardState state = Keyboard.GetState();
            GamePadState pad = GamePad.GetState(index);

            if ((state.IsKeyDown(Keys.Y) && prevKeys.IsKeyUp(Keys.Y))
                || pad.IsButtonDown(Buttons.Y) && prevPad.IsButtonUp(Buttons.Y)
                || (state.IsKeyDown(Keys.B) && prevKeys.IsKeyUp(Keys.B))
                || pad.IsButtonDown(Buttons.B) && prevPad.IsButtonUp(Buttons.B))
            {
                elementGuide.Close();
                soundbank.PlayCue("back");
            }
            prevKeys = state;
            prevPad = pad;
        }

        /// <summary>
        /// Reads the left stick fresh and reports its dominant axis past a 0.05 deadzone: 0 up, 1
        /// right, 2 down, 3 left, 100 for none; for example (0.3, -0.6) gives 2, and equal
        /// magnitudes on both axes give 100.
        /// </summary>
        public int GamePadDirection(GamePadState pad)
        {
            float th = 0.05f;
            GamePadState currentPad = GamePad.GetState(index);
            Vector2 stickPos = currentPad.ThumbSticks.Left;
            float ux = Math.Abs(stickPos.X);
            float uy = Math.Abs(stickPos.Y);
            if (ux > uy && ux > th)
            {
                if (stickPos.X > 0)
                {
                    return 1;//Right
                }
                return 3;//Left
            }
            else if (ux < uy && uy > th)
            {
                if (stickPos.Y > 0)
                {
                    return 0;//Up
                }
                return 2;//Down
            }
            return 100;
        }

        /// <summary>
        /// The else-if chain handles one action per frame with priority Y, B, A, then right, left,
        /// up, down; stick moves also need the previous frame's matching LeftThumbstick button to
        /// be up, which limits repeats while the stick is held.
        /// </summary>
        public void Controls()
        {
            KeyboardState state = Keyboard.GetState();
            GamePadState pad = GamePad.GetState(index);

            //Show element Guide
            if ((state.IsKeyDown(Keys.Y) && prevKeys.IsKeyUp(Keys.Y))
                || pad.IsButtonDown(Buttons.Y) && prevPad.IsButtonUp(Buttons.Y))
            {
                elementGuide.Open();
                soundbank.PlayCue("enter");


            }
            else if ((state.IsKeyDown(Keys.B) && prevKeys.IsKeyUp(Keys.B))
                    || pad.IsButtonDown(Buttons.B) && prevPad.IsButtonUp(Buttons.B))
            {//Back to changing hand
                // B only has an effect in grid mode, where it returns to the hand and parks the
                // grid cursor.
                if (gridMenu)
                {
                    gridMenu = false;
                    cardMenu = true;
                    gridNumX = 10;
                    gridNumY = 10;
                    soundbank.PlayCue("back");
                }
            }
            else if ((state.IsKeyDown(Keys.A) && prevKeys.IsKeyUp(Keys.A) || pad.IsButtonDown(Buttons.A) && prevPad.IsButtonUp(Buttons.A)))
            {//Or Select A card
                // The first A enters grid mode at cell 0,0; a second A places the card only if the
                // cell is free and the slot is not empty.
                if (!gridMenu)
                {
                    cardMenu = false;
                    gridMenu = true;
                    gridNumX = 0;
                    gridNumY = 0;
                    soundbank.PlayCue("select");
                }
                else
                {
                    if (!grid.spaces[gridNumX, gridNumY].isUsed() && !deck.Hand[cardNum].Name.Equals("null"))
                    {
                        // Places a new tile built from the selected card's fields, positioned
                        // where the card sat in the hand; SetSpace gets true here and false in AI.
                        IndiemonTile p = new IndiemonTile(deck.getCard(cardNum).Name, deck.getCard(cardNum).Atk, deck.getCard(cardNum).Element, deck.getCard(cardNum).Image, deck.getCard(cardNum).SpikeTex, deck.getCard(cardNum).TileTex, deck.getCard(cardNum).TileElementTex, deck.getCard(cardNum).Value);
                        p.setPosition(deck.getCard(cardNum).getPosition());
                        grid.spaces[gridNumX, gridNumY].SetSpace(p, true);

                        deck.UseHandCard(cardNum);
                        cardNum++;

                        gridMenu = false;
                        cardMenu = true;
                        // After the card is used the highlight moves to the first non-empty slot,
                        // stopping at 5 if slots 0..4 are empty.
                        cardNum = 0;
                        while (cardNum < 5 && deck.Hand[cardNum].Name.Equals("null"))
                            cardNum++;

                        // Records the placed cell for the GridCheck loop and hands the turn to the
                        // opponent with a banner.
                        checkGridX = gridNumX;
                        checkGridY = gridNumY;

                        gridNumX = 10;
                        gridNumY = 10;
                        gridBattleCheck = true;
                        opponentsTurn = true;
                        battleShow.ShowOpoTurn();
                        soundbank.PlayCue("enter");
                    }
                }
            }
            else if ((state.IsKeyDown(Keys.Right) && prevKeys.IsKeyUp(Keys.Right)
            || pad.IsButtonDown(Buttons.DPadRight) && prevPad.IsButtonUp(Buttons.DPadRight))
            || (GamePadDirection(pad) == 1 && prevPad.IsButtonUp(Buttons.LeftThumbstickRight)))
            {
                // In grid mode the column is clamped to 0..2.
                if (gridNumX < 2 && (gridMenu))
                {

                    gridNumX++;
                   
                    soundbank.PlayCue("move");
                }
                else if (cardNum < 5 && (cardMenu))
                {
                    // Moves to the next non-empty slot to the right; if none is found before index
                    // 6, the old slot is kept and no sound plays, for example from 3 with slot 4
                    // empty and slot 5 filled it lands on 5.
                    bool skip = false;
                    int oldCard = cardNum;
                    cardNum++;
                    while (deck.Hand[cardNum].Name.Equals("null"))
                    {
                        cardNum++;
                        if (cardNum >= 6)
                        {
                            cardNum = oldCard;

                            skip = true;
                            break;
                        }
                    }
                    if (!skip)
                        soundbank.PlayCue("move");

                }
            }
            else if ((state.IsKeyDown(Keys.Left) && prevKeys.IsKeyUp(Keys.Left)
            || pad.IsButtonDown(Buttons.DPadLeft) && prevPad.IsButtonUp(Buttons.DPadLeft))
            || (GamePadDirection(pad) == 3 && prevPad.IsButtonUp(Buttons.LeftThumbstickLeft)))
            {
                if (gridNumX > 0 && (gridMenu))
                {
                    gridNumX--;
                    
                    soundbank.PlayCue("move");
                }
                else if (cardNum != 0 && (cardMenu))
                {
                    // Moves to the nearest non-empty slot to the left; if it runs below 0 the old
                    // slot is restored silently.
                    bool skip = false;
                    int oldCard = cardNum;
                    cardNum--;
                    while (deck.Hand[cardNum].Name.Equals("null"))
                    {
                        cardNum--;
                        if (cardNum < 0)
                        {
                            skip = true;
                            cardNum = oldCard;
                            break;
                        }
                    }
                    if (!skip)
                        soundbank.PlayCue("move");

                }
            }
            else if ((state.IsKeyDown(Keys.Up) && prevKeys.IsKeyUp(Keys.Up)
            || pad.IsButtonDown(Buttons.DPadUp) && prevPad.IsButtonUp(Buttons.DPadUp))||
            (GamePadDirection(pad) == 0 && prevPad.IsButtonUp(Buttons.LeftThumbstickUp)))
            {
                if (gridNumY > 0 && (gridMenu))
                {
                    gridNumY--;
                   
                    soundbank.PlayCue("move");
                }
                else if (cardNum != 0 && cardNum != 1 && (cardMenu))
                {
                    if (!deck.Hand[cardNum - 2].Name.Equals("null"))
                    {
                        cardNum -= 2;
                        
                        soundbank.PlayCue("move");
                    }
                    else if (cardNum != 2 && cardNum != 3 && !deck.Hand[cardNum - 4].Name.Equals("null"))
                    {
                        cardNum -= 4;
                       
                        soundbank.PlayCue("move");
                    }
                    else if (cardNum > 2 && !deck.Hand[cardNum - 3].Name.Equals("null"))
                    {
                        cardNum -= 3;
                       
                        soundbank.PlayCue("move");
                    }
                    else if (cardNum == 5 && !deck.Hand[cardNum - 5].Name.Equals("null"))
                    {
                        cardNum -= 5;
                       
                        soundbank.PlayCue("move");
                    }
                    else if (cardNum > 0 && !deck.Hand[cardNum - 1].Name.Equals("null"))
                    {
                        cardNum--;
                       
                        soundbank.PlayCue("move");
                    }
                }
            }
            else if ((state.IsKeyDown(Keys.Down) && prevKeys.IsKeyUp(Keys.Down)
            || pad.IsButtonDown(Buttons.DPadDown) && prevPad.IsButtonUp(Buttons.DPadDown)) ||
            (GamePadDirection(pad) == 2 && prevPad.IsButtonUp(Buttons.LeftThumbstickDown)))
            {
                if (gridNumY < 2 && (gridMenu))
                {
                    gridNumY++;
                   
                    soundbank.PlayCue("move");
                }
                else if (cardNum != 4 && cardNum != 5 && (cardMenu))
                {

                    if (!deck.Hand[cardNum + 2].Name.Equals("null"))
                    {
                        cardNum += 2;
                      
                        soundbank.PlayCue("move");
                    }
                    else if (cardNum != 2 && cardNum != 3 && !deck.Hand[cardNum + 4].Name.Equals("null"))
                    {
                        cardNum += 4;
                      
                        soundbank.PlayCue("move");
                    }
                    else if (cardNum < 3 && !deck.Hand[cardNum + 3].Name.Equals("null"))
                    {
                        cardNum += 3;
                       
                        soundbank.PlayCue("move");
                    }
                    else if (cardNum == 0 && !deck.Hand[cardNum + 5].Name.Equals("null"))
                    {
                        cardNum += 5;
                        
                        soundbank.PlayCue("move");
                    }
                    else if (cardNum > 0 && !deck.Hand[cardNum + 1].Name.Equals("null"))
                    {
                        cardNum ++;
                     
                        soundbank.PlayCue("move");
                    }
                }
            }

            prevKeys = state;
            prevPad = pad;
        }

        public void ControlsRewardBox()
        {
            KeyboardState state = Keyboard.GetState();
            GamePadState pad = GamePad.GetState(index);

            // The keyboard has only A here, while the pad accepts A or B.
            if ((state.IsKeyDown(Keys.A) && prevKeys.IsKeyUp(Keys.A)
                || pad.IsButtonDown(Buttons.A) && prevPad.IsButtonUp(Buttons.A))
                ||
                (pad.IsButtonDown(Buttons.B) && prevPad.IsButtonUp(Buttons.B)))
            {
                rewardBox.Hide();
                soundbank.PlayCue("back");
            }
            prevKeys = state;
            prevPad = pad;
        }
        public void PauseScreenControls()
        {
            KeyboardState state = Keyboard.GetState();
            GamePadState pad = GamePad.GetState(index);

            // Start or B on the pad closes the menu without acting on the highlighted option.
            if ((pad.IsButtonDown(Buttons.Start) && prevPad.IsButtonUp(Buttons.Start))
                ||
                    pad.IsButtonDown(Buttons.B) && prevPad.IsButtonUp(Buttons.B))
            {
                pauseScreen.Close();
                soundbank.PlayCue("back");
            }
            else if ((state.IsKeyDown(Keys.A) && prevKeys.IsKeyUp(Keys.A)
                    || pad.IsButtonDown(Buttons.A) && prevPad.IsButtonUp(Buttons.A)))
            {
                // Option 0 resumes; option 1 forfeits, which counts the match as a 0-2 loss and
                // sets lose so Update fades out and Lose reports true.
                if (pauseScreen.getNum() == 0)
                {
                    pauseScreen.Close();
                    soundbank.PlayCue("back"); 
                }
                else if (pauseScreen.getNum() == 1)
                {
                    pauseScreen.Close();
                    battleShow.ShowLose();
                    MediaPlayer.Stop();
                    menuTurnOrder.Hide();
                    lose = true;
                    GameDone = true;
                    wins = 0;
                    losses = 2;
                    soundbank.PlayCue("lose");
                }
            }
            else if ((state.IsKeyDown(Keys.Up) && prevKeys.IsKeyUp(Keys.Up)
            || pad.IsButtonDown(Buttons.DPadUp) && prevPad.IsButtonUp(Buttons.DPadUp) ||
            pad.IsButtonDown(Buttons.LeftThumbstickUp) && prevPad.IsButtonUp(Buttons.LeftThumbstickUp)))
               
            {
                pauseScreen.Move(-1);
            }
            else if ((state.IsKeyDown(Keys.Down) && prevKeys.IsKeyUp(Keys.Down)
            || pad.IsButtonDown(Buttons.DPadDown) && prevPad.IsButtonUp(Buttons.DPadDown) ||
            pad.IsButtonDown(Buttons.LeftThumbstickDown) && prevPad.IsButtonUp(Buttons.LeftThumbstickDown)))
            {
                pauseScreen.Move(1);
            }


            prevKeys = state;
            prevPad = pad;
        }

        /// <summary>
        /// With a nonzero level every filled card is tried on every free cell and scored by
        /// grid.AIGridCheck; because ties use &gt;=, the last pair scanned among equal scores wins.
        /// </summary>
        public void AI()
        {
            int bestCard = 0;
            int bestGridX = 0;
            int bestGridY = 0;
            int bestScore = 0;
            if (enemyAI != 0)
            {
                for (int i = 0; i < enemyDeck.Hand.Count; i++)
                {
                    if (!enemyDeck.Hand[i].Name.Equals("null"))
                    {
                        for (int j = 0; j < 3; j++)
                        {
                            for (int k = 0; k < 3; k++)
                            {
                                if (!grid.spaces[j, k].isUsed())
                                {
                                    int score = grid.AIGridCheck(j, k, enemyDeck.Hand[i], enemyAI);
                                    if (score >= bestScore)
                                    {
                                        bestScore = score;
                                        bestGridX = j;
                                        bestGridY = k;
                                        bestCard = i;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < enemyDeck.Hand.Count; i++)
                {
                    if (!enemyDeck.Hand[i].Name.Equals("null"))
                    {
                        bestCard = i;
                        break;
                    }
                }
            }

            //Add card here
            IndiemonTile p = new IndiemonTile(enemyDeck.getCard(bestCard).Name, enemyDeck.getCard(bestCard).Atk, enemyDeck.getCard(bestCard).Element, enemyDeck.getCard(bestCard).Image, enemyDeck.getCard(bestCard).SpikeTex, enemyDeck.getCard(bestCard).TileTex, enemyDeck.getCard(bestCard).TileElementTex, enemyDeck.getCard(bestCard).Value);
            // The AI tile always starts from this fixed screen spot instead of a hand position.
            p.setPosition(new Vector2(820, 250));

            // A best score of 0 (always the case at level 0) puts the tile on a random cell,
            // retrying until a free one appears, so at least one free cell is required.
            if (bestScore == 0)
            {
                bestGridX = rndGen.Next(0, 3);
                bestGridY = rndGen.Next(0, 3);
                while (grid.spaces[bestGridX, bestGridY].isUsed())
                {
                    bestGridX = rndGen.Next(0, 3);
                    bestGridY = rndGen.Next(0, 3);
                }
            }
            grid.spaces[bestGridX, bestGridY].SetSpace(p, false);

            // The chosen cell is stored so Update resolves the AI's placement through the same
            // GridCheck loop as the player's.
            enemyDeck.UseHandCard(bestCard);

            checkGridX = bestGridX;
            checkGridY = bestGridY;

        }

        public void OponentsTurn()
        {
            // The AI acts on the 101st call, then hands the turn back and announces it.
            opponentTimer ++;
            if (opponentTimer > 100)
            {
                AI();
                gridMenu = false;
           

                gridBattleCheck = true;
                opponentsTurn = false;
                gridBattleCheck = true;
                opponentTimer = 0;

                battleShow.ShowPlayerTurn();
                
                
            }
        }

        /// <summary>
        /// Also kept in tempTex because StartNewBattle builds a new Grid that must be given the
        /// background again.
        /// </summary>
        public void SetBackground(Texture2D bgTex)
        {
            grid.setBgTex(bgTex);
            tempTex = bgTex;
        }

        /// <summary>
        /// A new match (0-0) or a just-decided one gets the round 1 banner, a coin-flip turn order
        /// from an even or odd draw in 0..99, and a reward box offering a random tile from the
        /// enemy deck plus the money.
        /// </summary>
        public void StartNewBattle(Deck deck, Deck enemyDeck, int money, int enemyAI, Song song)
        {
            this.song = song;
            lose = false;
            if (wins == 2 || losses == 2|| (wins == 0 && losses == 0))
            {
                battleShow.ShowRound1();
                menuTurnOrder = new MenuTurnOrder(menuTurnTexs, rnd.Next(0,100) % 2 == 0, index, soundbank);
                rewardBox = new RewardBox(rewardTex, tileList.FindTile(enemyDeck.Tiles[rnd.Next(0, enemyDeck.Tiles.Count)].Name), font, money);
            }


            // A decided match also zeroes the tallies and starts the fade that reveals the next
            // battle.
            if (wins == 2 || losses == 2)
            {
                wins = 0;
                losses = 0;
                transitionOut = true; 
                
            }

            // Every round gets a fresh grid and decks started with BeginBattle, and the cursor and
            // turn banner are reset.
            grid = new Grid(3, gridTexs, soundbank);
            grid.setBgTex(tempTex);
            GameDone = false;
            this.deck = deck;
            this.enemyDeck = enemyDeck;
            this.deck.BeginBattle();
            this.enemyDeck.BeginBattle();
            this.enemyAI = enemyAI;
            cardNum = 0;
            decidedTurn = false;


        }

        /// <summary>
        /// Draw order sets stacking: the grid and hand first, then banners, reward box, turn menu,
        /// element guide and pause screen on top, and the fade overlay over everything.
        /// </summary>
        public void Draw(SpriteBatch sb)
        {
            if (!hideScreen)
            {
                grid.Draw(sb, gridNumX, gridNumY);
                for (int i = 0; i < deck.Hand.Count; i++)
                {
                    deck.Hand[i].DrawInHand(sb, i);
                    if (cardNum == i && !grid.isBusy())
                    {
                        // Centre of the highlight, using battleTexs[0]'s size added to the card's
                        // top-left position.
                        Vector2 center = new Vector2(battleTexs[0].Width / 2 + deck.Hand[i].getPosition().X, battleTexs[0].Height / 2 + deck.Hand[i].getPosition().Y);
                        if (playerTurn)
                        {
                            // During the player's turn the highlight alternates: battleTexs[0] for
                            // 25 frames, battleTexs[3] for the next 25.
                            if (aniTimer == 50)
                                aniTimer = 0;

                            aniTimer++;
                            if (aniTimer < 25)
                                sb.Draw(battleTexs[0], center, new Rectangle(0, 0, battleTexs[0].Width, battleTexs[0].Height), Color.White, 0, new Vector2(battleTexs[0].Width / 2, battleTexs[0].Height / 2), 0.7f, SpriteEffects.None, 0);
                            else
                                sb.Draw(battleTexs[3], center, new Rectangle(0, 0, battleTexs[0].Width, battleTexs[0].Height), Color.White, 0, new Vector2(battleTexs[0].Width / 2, battleTexs[0].Height / 2), 0.7f, SpriteEffects.None, 0);
                        }
                        deck.Hand[i].DrawSpikes(sb, center, true);
                    }
                }

                if (playerTurn)
                {
                    sb.Draw(battleTexs[2], new Vector2(305, 410), Color.White);
                }

                battleShow.Draw(sb);
                rewardBox.Draw(sb);
                menuTurnOrder.Draw(sb);
                elementGuide.Draw(sb);
                pauseScreen.Draw(sb);
            }

            // The fade overlay is always drawn; its colour components equal transitionNum, so at 0
            // it draws nothing, and from 255 up to the 375 peak the clamped colour covers the
            // screen fully.
            sb.Draw(battleTexs[1], new Rectangle(0, 0, 800, 480), new Color(transitionNum, transitionNum, transitionNum, transitionNum));

        }
    }
}
