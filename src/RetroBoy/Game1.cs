/*
 * Runs a frame loop with three states: the title screen until the first Start, the select screen
 * while no game runs, and a running game with its pause menu on top. Update reads the keyboard and
 * pad once per frame, counts a press only on the frame a key goes down, and hands input to exactly
 * one state. The select screen's slot number picks the game's textures in NewGame and, when that
 * game quits, the high-score entry it writes. Draw follows the same states: the select screen at
 * screen coordinates, the game through the gameView offset, and the pause menu over it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Sample
{
    //Retro Boy: the select screen of six games, each game until it quits, and the pause menu
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Created in the constructor, so the graphics device exists by the time LoadContent builds
        /// the sprite batch from it.
        /// </summary>
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;

        //SOUND!

        AudioEngine audioEngine;
        WaveBank waveBank;
        /// <summary>
        /// Handed to the select screen and to every game built in NewGame; the pause menu's "Move"
        /// cue is played from it here too.
        /// </summary>
        SoundBank soundBank;

        SpriteFont font;

        //SCREENS

        SelectScreen selectScreen;
        /// <summary>
        /// Set false by the first Start and never set back, so the title is shown only once per
        /// run.
        /// </summary>
        bool titleScreen = true;
        /// <summary>
        /// Holds a selection across frames: Selected() may report it on one frame while the select
        /// screen is still busy on later ones, and the game is built only on the first frame that
        /// is chosen and not busy.
        /// </summary>
        bool gameChosen = false;

        /// <summary>
        /// Null while the title or the select screen is showing; any other value means a game is
        /// running.
        /// </summary>
        GameScreen game;
        /// <summary>
        /// One score per select-screen slot, 0 to 5, all zero at start and kept only in memory.
        /// </summary>
        int[] highScores = new int[6];

        PauseMenu pauseMenu;
        /// <summary>
        /// Remembers a quit chosen in the pause menu until the menu has finished closing.
        /// </summary>
        bool quitFromPause = false;

        //The games are 400 by 400, drawn in the middle of the screen
        Matrix gameView = Matrix.CreateTranslation(200, 40, 0);

        /// <summary>
        /// One array per slot, in NewGame's order; each game takes its textures by position, so the
        /// order inside each array has to stay as it is.
        /// </summary>
        Texture2D[][] gameTexs;
        /// <summary>
        /// Index 0 is passed to Adventure as its first song, index 1 as its second.
        /// </summary>
        Song[] adventureSongs;

        //CONTROLS

        KeyboardState prevKey;
        /// <summary>
        /// Last frame's input, for press detection. Both start with no keys or buttons down, so a
        /// key held at launch counts as a press on the first frame.
        /// </summary>
        GamePadState prevPad;

        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);

            // The engine is created first because both banks are built from it.
            audioEngine = new AudioEngine("Content\\AudioEngine.xgs");
            waveBank = new WaveBank(audioEngine, "Content\\Wave Bank.xwb");
            soundBank = new SoundBank(audioEngine, "Content\\Sound Bank.xsb");

            font = Content.Load<SpriteFont>("font");

            selectScreen = new SelectScreen(Content.Load<Texture2D>("SelectScreen"), Content.Load<Texture2D>("RetroBoy"), Content.Load<Texture2D>("SelectIcon1"), Content.Load<Texture2D>("SelectIcon2"),
                Content.Load<Texture2D>("RetroBoyTitle"), Content.Load<Texture2D>("PressStart"), Content.Load<Texture2D>("SelectScreenTrial"), Content.Load<Texture2D>("TrialError"), soundBank);

            pauseMenu = new PauseMenu(Content.Load<Texture2D>("PauseMenu"), Content.Load<Texture2D>("PauseIcon"), Content.Load<Texture2D>("Credits"));

            // These textures are loaded once and the same objects are placed in several games'
            // arrays.
            Texture2D numbers = Content.Load<Texture2D>("Numbers"), playText = Content.Load<Texture2D>("PlayText"), quitText = Content.Load<Texture2D>("QuitText"),
                highScoreText = Content.Load<Texture2D>("HighScoreText"), pressStart = Content.Load<Texture2D>("PressStart");

            // Rows: Breakout, Flappy, Tennis, Snake, Spaceship, Adventure, matching the numbers
            // NewGame tests.
            gameTexs = new Texture2D[][] {
                new Texture2D[] { Content.Load<Texture2D>("Breakout//Paddle"), Content.Load<Texture2D>("Breakout//Ball"), Content.Load<Texture2D>("Breakout//Brick"), Content.Load<Texture2D>("Breakout//Background"),
                    numbers, playText, quitText, highScoreText, Content.Load<Texture2D>("Breakout//Wall"), pressStart, Content.Load<Texture2D>("Breakout//Title") },
                new Texture2D[] { Content.Load<Texture2D>("Flappy//Squid"), Content.Load<Texture2D>("Flappy//Bottom"), Content.Load<Texture2D>("Flappy//Pipe"), Content.Load<Texture2D>("Flappy//Background"),
                    numbers, playText, quitText, highScoreText, pressStart, Content.Load<Texture2D>("Flappy//Title") },
                new Texture2D[] { Content.Load<Texture2D>("Tennis//Paddle"), Content.Load<Texture2D>("Tennis//Ball"), Content.Load<Texture2D>("Tennis//Ball"), Content.Load<Texture2D>("Tennis//Background"),
                    numbers, playText, quitText, highScoreText, Content.Load<Texture2D>("Tennis//Wall"), pressStart, Content.Load<Texture2D>("Tennis//Title") },
                new Texture2D[] { Content.Load<Texture2D>("Snake//Head"), Content.Load<Texture2D>("Snake//Body"), Content.Load<Texture2D>("Snake//Food"), Content.Load<Texture2D>("Snake//Background"),
                    numbers, playText, quitText, highScoreText, Content.Load<Texture2D>("Snake//Wall"), pressStart, Content.Load<Texture2D>("Snake//Title") },
                new Texture2D[] { Content.Load<Texture2D>("Spaceship//Ship"), Content.Load<Texture2D>("Spaceship//Background"), Content.Load<Texture2D>("Spaceship//Bullet"), Content.Load<Texture2D>("Spaceship//Asteroid"),
                    Content.Load<Texture2D>("Spaceship//Explosion"), Content.Load<Texture2D>("Spaceship//Enemy1"), Content.Load<Texture2D>("Spaceship//Enemy2"), Content.Load<Texture2D>("Spaceship//EnemyBullet"),
                    Content.Load<Texture2D>("Spaceship//LevelComplete"), Content.Load<Texture2D>("Spaceship//LevelScoreText"), numbers, Content.Load<Texture2D>("Spaceship//GameOver"),
                    playText, quitText, highScoreText, pressStart, Content.Load<Texture2D>("Spaceship//Title") },
                new Texture2D[] { Content.Load<Texture2D>("Adventure//Map"), Content.Load<Texture2D>("Adventure//MapCollision"), Content.Load<Texture2D>("Adventure//TitleNewGame"), Content.Load<Texture2D>("Adventure//TitleContinue"),
                    Content.Load<Texture2D>("Adventure//Won"), Content.Load<Texture2D>("Adventure//PauseResume"), Content.Load<Texture2D>("Adventure//PauseQuit"), Content.Load<Texture2D>("Adventure//Dialog"),
                    Content.Load<Texture2D>("Adventure//Battle"), Content.Load<Texture2D>("Adventure//Arrow"), Content.Load<Texture2D>("Adventure//GameOver"),
                    Content.Load<Texture2D>("Adventure//GrassCrystal"), Content.Load<Texture2D>("Adventure//RockCrystal"), Content.Load<Texture2D>("Adventure//WaterCrystal"),
                    Content.Load<Texture2D>("Adventure//HeroDown"), Content.Load<Texture2D>("Adventure//HeroDown1"), Content.Load<Texture2D>("Adventure//HeroDown2"),
                    Content.Load<Texture2D>("Adventure//HeroRight"), Content.Load<Texture2D>("Adventure//HeroRight1"), Content.Load<Texture2D>("Adventure//HeroRight2"),
                    Content.Load<Texture2D>("Adventure//HeroUp"), Content.Load<Texture2D>("Adventure//HeroUp1"), Content.Load<Texture2D>("Adventure//HeroUp2"),
                    Content.Load<Texture2D>("Adventure//HeroLeft"), Content.Load<Texture2D>("Adventure//HeroLeft1"), Content.Load<Texture2D>("Adventure//HeroLeft2"),
                    Content.Load<Texture2D>("Adventure//Monster1"), Content.Load<Texture2D>("Adventure//Monster2"), Content.Load<Texture2D>("Adventure//Monster3"), Content.Load<Texture2D>("Adventure//Monster4"),
                    Content.Load<Texture2D>("Adventure//Monster5"), Content.Load<Texture2D>("Adventure//Monster6"), Content.Load<Texture2D>("Adventure//Monster7"), Content.Load<Texture2D>("Adventure//Monster8"),
                    Content.Load<Texture2D>("Adventure//Boss1"), Content.Load<Texture2D>("Adventure//Boss4"), Content.Load<Texture2D>("Adventure//Boss2"), Content.Load<Texture2D>("Adventure//Boss3"),
                    Content.Load<Texture2D>("Adventure//Grass"), Content.Load<Texture2D>("Adventure//GrassCollision"), Content.Load<Texture2D>("Adventure//Rock"), Content.Load<Texture2D>("Adventure//RockCollision"),
                    Content.Load<Texture2D>("Adventure//Water"), Content.Load<Texture2D>("Adventure//WaterCollision"), playText, quitText,
                    pressStart, Content.Load<Texture2D>("Adventure//TitleNewGame") } };

            adventureSongs = new Song[] { Content.Load<Song>("Adventure//MapSong"), Content.Load<Song>("Adventure//BattleSong") };
        }

        //The games in the order of the select screen's slots
        private GameScreen NewGame(int gameNum)
        {
            // A number outside 0 to 5 throws here; 5 is the only valid number that reaches the
            // final else.
            Texture2D[] texs = gameTexs[gameNum];

            // Slots 0 to 4 start from the high score their last run left; Adventure gets the two
            // songs instead.
            if (gameNum == 0)
                return new Break(texs, PlayerIndex.One, font, highScores[gameNum], soundBank);
            else if (gameNum == 1)
                return new Flappy(texs, PlayerIndex.One, font, highScores[gameNum], soundBank);
            else if (gameNum == 2)
                return new Tennis(texs, PlayerIndex.One, font, highScores[gameNum], soundBank);
            else if (gameNum == 3)
                return new Snake(texs, PlayerIndex.One, font, highScores[gameNum], soundBank);
            else if (gameNum == 4)
                return new Spaceship(texs, PlayerIndex.One, font, highScores[gameNum], soundBank);
            else
                return new Adventure(texs, PlayerIndex.One, font, adventureSongs[0], adventureSongs[1], soundBank);
        }

        protected override void Update(GameTime gameTime)
        {
            // The XACT engine is updated every frame so its cues keep playing.
            audioEngine.Update();

            KeyboardState key = Keyboard.GetState();
            GamePadState pad = GamePad.GetState(PlayerIndex.One);

            // True only on the frame Enter or Start goes down: holding Enter for ten frames gives
            // one start.
            bool start = key.IsKeyDown(Keys.Enter) && prevKey.IsKeyUp(Keys.Enter) || pad.IsButtonDown(Buttons.Start) && prevPad.IsButtonUp(Buttons.Start);

            // The branches exclude each other, so the Start that leaves the title does not also
            // reach the select screen in the same frame.
            if (titleScreen)
            {
                if (start)
                {
                    titleScreen = false;
                    selectScreen.Open();
                }
            }
            else if (game == null)
            {
                selectScreen.Update();

                if (selectScreen.Selected())
                    gameChosen = true;

                if (gameChosen && !selectScreen.isBusy())
                {
                    gameChosen = false;
                    // GameNum() is read again when the game quits, so the select screen has to
                    // keep this slot while the game runs.
                    game = NewGame(selectScreen.GameNum());
                }
            }
            else if (pauseMenu.isOpen() || pauseMenu.isBusy())
                UpdatePauseMenu(key, pad, start);
            else if (start && game.CanPause())
                pauseMenu.Open();
            else
            {
                // Reached only when Start was not pressed or the game does not allow pausing.
                game.Update();

                if (game.isQuiting())
                {
                    // The game's getNumber() replaces the slot's entry, and the next game built
                    // for that slot starts from it.
                    highScores[selectScreen.GameNum()] = game.getNumber();
                    game = null;
                    selectScreen.Open();
                }
            }

            // Saved after every branch, the pause branch included, so next frame's presses are
            // measured against this frame.
            prevKey = key;
            prevPad = pad;

            base.Update(gameTime);
        }

        //Up and down choose resume, quit or credits, A takes it, Start resumes
        public void UpdatePauseMenu(KeyboardState key, GamePadState pad, bool start)
        {
            // The menu is updated before any check, so a close that is under way can finish.
            pauseMenu.Update();

            //Quit once the menu has closed
            if (!pauseMenu.isOpen())
            {
                // game.Quit() is called only once the menu has closed; isQuiting() is then seen by
                // game.Update on a following frame.
                if (quitFromPause)
                    game.Quit();
                // Cleared every time the menu has closed, so a later resume does not quit.
                quitFromPause = false;
                return;
            }
            // Input is ignored while the menu is busy.
            if (pauseMenu.isBusy())
                return;

            // Press edges use the same previous states as Update.
            bool a = key.IsKeyDown(Keys.A) && prevKey.IsKeyUp(Keys.A) || pad.IsButtonDown(Buttons.A) && prevPad.IsButtonUp(Buttons.A);
            bool b = key.IsKeyDown(Keys.B) && prevKey.IsKeyUp(Keys.B) || pad.IsButtonDown(Buttons.B) && prevPad.IsButtonUp(Buttons.B);
            bool up = key.IsKeyDown(Keys.Up) && prevKey.IsKeyUp(Keys.Up) || pad.IsButtonDown(Buttons.DPadUp) && prevPad.IsButtonUp(Buttons.DPadUp);
            bool down = key.IsKeyDown(Keys.Down) && prevKey.IsKeyUp(Keys.Down) || pad.IsButtonDown(Buttons.DPadDown) && prevPad.IsButtonUp(Buttons.DPadDown);

            // While the credits show, only A or B does anything, and both hide them; Start is
            // ignored.
            if (pauseMenu.IsShowingCredits())
            {
                if (a || b)
                    pauseMenu.HideCredits();
            }
            else if (start || b || a && pauseMenu.GetNum() == 0)
                pauseMenu.Close();
            else if (a && pauseMenu.GetNum() == 1)
            {
                quitFromPause = true;
                pauseMenu.Close();
            }
            else if (a && pauseMenu.GetNum() == 2)
                pauseMenu.ShowCredits();
            else if (up && pauseMenu.GetNum() > 0)
            {
                // The GetNum() > 0 and < 2 guards keep the item in 0 to 2: at item 2, Down does
                // nothing.
                pauseMenu.SetIcon(-1);
                soundBank.PlayCue("Move");
            }
            else if (down && pauseMenu.GetNum() < 2)
            {
                pauseMenu.SetIcon(1);
                soundBank.PlayCue("Move");
            }
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);

            // The title screen also takes this branch, since game is null until a game is chosen.
            if (game == null)
            {
                spriteBatch.Begin();
                selectScreen.Draw(spriteBatch);
                spriteBatch.End();
            }
            else
            {
                // The translation puts the game's (0, 0) at screen (200, 40), so its 400 by 400
                // area covers x 200 to 600 and y 40 to 440.
                spriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, gameView);
                game.SuperDraw(spriteBatch);
                spriteBatch.End();

                // Drawn in a second batch without gameView, at screen coordinates and after the
                // game, so it covers it.
                if (pauseMenu.isOpen() || pauseMenu.isBusy())
                {
                    spriteBatch.Begin();
                    pauseMenu.Draw(spriteBatch);
                    spriteBatch.End();
                }
            }

            base.Draw(gameTime);
        }
    }
}
