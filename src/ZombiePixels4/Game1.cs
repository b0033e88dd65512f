/*
 * Runs the whole game loop: once an intro logo finishes, Update and Draw hand each frame to
 * whichever of the main menu, roster menu, level select or gameplay manager the gameState field
 * names, and each screen's completion checks move the state forward or back. LoadContent builds
 * every screen once from texture arrays and one shared sound bank, while characters and maps are
 * loaded later from the chosen roster and level numbers. A save device is created the first time
 * the main menu closes or a save or load is asked for, and saveData's unlocked-character flags are
 * written and read as one "True"/"False" line per entry. In trial mode, outside the main menu, a
 * purchase banner is drawn and the X button opens the marketplace.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.GamerServices;

using System.IO;

using EasyStorage;

namespace ZombiePixels4
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        MainMenu mainMenu;
        RosterMenu rosterMenu;
        LevelSelect levelSelect;
        GameplayManager gameplay;
        /// <summary>
        /// Holds the extra player textures that LoadChar passes to every Player it builds.
        /// </summary>
        TextureLists texList;

        /// <summary>
        /// Unlocked-character flags: LOAD fills them, SAVE writes them, the roster menu reads them
        /// and gameplay.Start receives the whole object.
        /// </summary>
        SaveData saveData = new SaveData();

        /// <summary>
        /// Stays null until UpdateMainMenu, SAVE or LOAD creates a SharedSaveDevice, and every save
        /// and load path checks it first.
        /// </summary>
        IAsyncSaveDevice saveDevice;

        AudioEngine audioEngine;
        SoundBank soundBank;
        WaveBank waveBank;

        Texture2D purchaseTex;

        /// <summary>
        /// Screens the game moves through; Update and Draw both branch on it, level select can step
        /// back to character select, and gameplay returns to the main menu.
        /// </summary>
        enum GameState
        {
            mainMenu,
            characterSelect,
            levelSelect,
            playingGame,
        }
        GameState gameState = GameState.mainMenu;

        /// <summary>
        /// Controller that closed the main menu; it becomes player one's controller and is the one
        /// BuyControls polls and names in marketplace and sign-in calls.
        /// </summary>
        PlayerIndex index = PlayerIndex.One;

        VelvaniaVGLogo logo;

        /// <summary>
        /// Set on the first frame the save device is ready with the Guide hidden, so the automatic
        /// load in Update is tried at most once per run, whatever LOAD returns.
        /// </summary>
        bool tryLoad = false;
        /// <summary>
        /// Passed to gameplay.Start; it stays true only until the first game starts or a saved file
        /// has been read.
        /// </summary>
        bool tutorial = true;

        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
        }

        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
            // Tells EasyStorage which languages its own prompts may use.
            EasyStorageSettings.SetSupportedLanguages(Language.English, Language.French);
            TouchPanel.EnabledGestures = GestureType.Tap;

            // Guide and Gamer.SignedInGamers, used by the save, purchase and sign-in code, need
            // this component; it is added before base.Initialize so it is initialized with the
            // other components.
            this.Components.Add(new GamerServicesComponent(this));

            base.Initialize();
        }

        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
            // Create a new SpriteBatch, which can be used to draw textures.
            spriteBatch = new SpriteBatch(GraphicsDevice);
            // The XACT engine and banks are opened from file paths rather than through the
            // ContentManager; the engine has to exist before the banks that take it, and Update
            // calls audioEngine.Update every frame.
            audioEngine = new AudioEngine(@"Content\AudioEngine.xgs");
            waveBank = new WaveBank(audioEngine, @"Content\Wave Bank.xwb");
            soundBank = new SoundBank(audioEngine, @"Content\Sound Bank.xsb");


            // Each array goes whole to one component, so the order of entries is the order the
            // receiver gets; "blank" and "blood1" appear in several arrays, and the ContentManager
            // returns its cached instance for a name already loaded.
            Texture2D[] gameplayTextures = 
            {
                Content.Load<Texture2D>("blank"),
                Content.Load<Texture2D>("zombie"),
                Content.Load<Texture2D>("blood1"),
                Content.Load<Texture2D>("TextZombies"),
                Content.Load<Texture2D>("Numbers"),
                Content.Load<Texture2D>("TextWave"),
                Content.Load<Texture2D>("NumbersOrange"),
                Content.Load<Texture2D>("LivesIcon"),
                Content.Load<Texture2D>("EnergyIcon"),
                Content.Load<Texture2D>("ExpIcon"),
                Content.Load<Texture2D>("TextNames"),
                Content.Load<Texture2D>("ExtraText"),
                Content.Load<Texture2D>("skeleton"),
                Content.Load<Texture2D>("skeleton2"),
                Content.Load<Texture2D>("Items"),
                Content.Load<Texture2D>("TextWaveComplete"),
                Content.Load<Texture2D>("GameOver"),
                Content.Load<Texture2D>("Paused"),
                Content.Load<Texture2D>("CharUnlocked"),
                Content.Load<Texture2D>("Tutorial"),
            };

            Texture2D[] extraPlayerTextures =
            {
                Content.Load<Texture2D>("blood1"),
                Content.Load<Texture2D>("teleport"),
                Content.Load<Texture2D>("DieAni"),
                Content.Load<Texture2D>("ShopSprites"),
                Content.Load<Texture2D>("AtkNames"),
                Content.Load<Texture2D>("blood2"),
            };
            Texture2D[] rosterTextures =
            {
                Content.Load<Texture2D>("RosterBackground"),
                Content.Load<Texture2D>("RosterCharacters"),
                Content.Load<Texture2D>("p1Icon"),
                Content.Load<Texture2D>("p2Icon"),
                Content.Load<Texture2D>("BigChars"),
                Content.Load<Texture2D>("TextSelectCharacter"),
                Content.Load<Texture2D>("ReadyStart"),
                Content.Load<Texture2D>("TextJoinGame"),
                Content.Load<Texture2D>("blank"),
                Content.Load<Texture2D>("TextP1"),
                Content.Load<Texture2D>("TextP2"),
                Content.Load<Texture2D>("Exit"),
                Content.Load<Texture2D>("ConfirmExit"),
            };
            Texture2D[] levelTextures = 
            {
                Content.Load<Texture2D>("blank"),
                Content.Load<Texture2D>("LevelSelectBG"),
                Content.Load<Texture2D>("TextSelectLevel"),
                Content.Load<Texture2D>("Levels"),
                Content.Load<Texture2D>("LevelSelectIcon"),
                Content.Load<Texture2D>("LevelTrial"),
            };
            Texture2D[] mainMenuTextures = 
            {
                Content.Load<Texture2D>("blank"),
                Content.Load<Texture2D>("TitleScreen"),
                Content.Load<Texture2D>("PressStart"),
            };

            // SETTING MENUS
            texList = new TextureLists(extraPlayerTextures);
            // Every menu, the gameplay manager, the logo and each Player share this one sound
            // bank.
            rosterMenu = new RosterMenu(rosterTextures,soundBank);
            levelSelect = new LevelSelect(levelTextures, soundBank);
            gameplay = new GameplayManager(gameplayTextures,soundBank);
            mainMenu = new MainMenu(mainMenuTextures,soundBank);

            // Banner drawn by Draw in trial mode on every screen but the main menu.
            purchaseTex = Content.Load<Texture2D>("Purchase");


            // Textures for the intro logo; until logo.IntroOver() is true, Update runs only the
            // logo and Draw puts it over the main menu.
            Texture2D[] logoTextures =
            {       
                Content.Load<Texture2D>("Velvania//R"),
                Content.Load<Texture2D>("Velvania//i"),
                Content.Load<Texture2D>("Velvania//c"),
                Content.Load<Texture2D>("Velvania//o"),
                Content.Load<Texture2D>("Velvania//l"),
                Content.Load<Texture2D>("Velvania//a"),
                Content.Load<Texture2D>("Velvania//V"),
                Content.Load<Texture2D>("Velvania//G"),
                Content.Load<Texture2D>("Velvania//Swirl"),
                Content.Load<Texture2D>("blank"),
            };
            logo = new VelvaniaVGLogo(logoTextures, soundBank);

            // MUSIC
            
            MediaPlayer.Play(Content.Load<Song>("Daylight Battle"));
            // Repeat and volume are MediaPlayer-wide, so they also hold for the level songs and
            // for the title song when it is played again.
            MediaPlayer.IsRepeating = true;
            MediaPlayer.Volume = 0.15f;
        }

        /// <summary>
        /// UnloadContent will be called once per game and is the place to unload
        /// all content.
        /// </summary>
        protected override void UnloadContent()
        {
        }

        /// <summary>
        /// Allows the game to run logic such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime gameTime)
        {
            // Keeps the XACT engine serviced every frame, during the intro too.
            audioEngine.Update();

            // Before the intro ends, nothing but the logo is updated, so menu input and the save
            // device are ignored.
            if (logo.IntroOver())
            {

                // The device exists only after the main menu has closed once, so this automatic
                // load cannot run earlier.
                if (saveDevice != null)
                {
                    if (saveDevice.IsReady && !Guide.IsVisible)
                    {
                        if (!tryLoad)
                        {
                            // Set before the check below, so a skipped or failed load is not
                            // retried on later frames.
                            tryLoad = true;
                            bool allLocked = false;
                            // allLocked becomes true if any entry other than 0, 1, 6 and 9 is
                            // unlocked; for example, with entry 3 true the load is skipped, and
                            // with only 0, 1, 6 and 9 true LOAD runs.
                            for (int i = 0; i < saveData.CharactersUnlocked.Length; i++)
                            {
                                if (saveData.CharactersUnlocked[i] && i != 0 && i != 1 && i != 6 && i != 9)
                                    allLocked = true;
                            }
                            if (!allLocked)
                            {
                                // The bool LOAD returns is ignored; a failed load leaves saveData
                                // as it was.
                                LOAD();
                            }
                        }
                    }
                }

                // Exactly one screen is updated per frame, chosen by gameState.
                if (gameState == GameState.mainMenu)
                    UpdateMainMenu();
                else if (gameState == GameState.characterSelect)
                    UpdateRosterMenu();
                else if (gameState == GameState.levelSelect)
                    UpdateLevelSelectMenu();
                else if (gameState == GameState.playingGame)
                    UpdateGameplay();
                if (gameState != GameState.mainMenu && Guide.IsTrialMode)     //so you cannot buy from start menu because you need to be able to switch between logins for 2 player
                    BuyControls();
            }
            else
                logo.Update();

            


            base.Update(gameTime);
        }

        /// <summary>
        /// Advances the title screen; when it closes, a save device is set up if needed and the
        /// game moves to character select with the closing controller as player one.
        /// </summary>
        public void UpdateMainMenu()
        {
            mainMenu.Update();

            if (mainMenu.Close())
            {
                // The first close of the main menu creates the device and raises the device
                // selector; SAVE and LOAD do the same if they run first.
                if (saveDevice == null)
                {
                    SharedSaveDevice ssd = new SharedSaveDevice();

                    // Add it to the Components collection of this game
                    // to have it automatically service. This will call
                    // its DeviceSelectorCanceled and DeviceChanged events
                    // and will call Update on the device automatically.
                    Components.Add(ssd);

                    // Represent ssd with an IAsyncSaveDevice reference
                    saveDevice = ssd;
                    // Both a cancelled selector and a disconnected device are answered with
                    // SaveDeviceEventResponse.Force, so EasyStorage prompts for a device again
                    // instead of going on without one.
                    ssd.DeviceSelectorCanceled
                        += (s, e) => e.Response = SaveDeviceEventResponse.Force;


                    ssd.DeviceDisconnected
                        += (s, e) => e.Response = SaveDeviceEventResponse.Force;
                    ssd.PromptForDevice();
                }

                // PromptForDevice can bring up the Guide; while it is visible the screen change
                // waits for a later frame in which Close() is true and the Guide is hidden.
                if (!Guide.IsVisible)
                {
                    gameState = GameState.characterSelect;
                    // The roster menu is opened before mainMenu.Reset, with the index the main
                    // menu reports, and the same index is kept in the index field for player one.
                    rosterMenu.Open(saveData.CharactersUnlocked, mainMenu.GetIndex());
                    index = mainMenu.GetIndex();
                    mainMenu.Reset();
                }
            }
        }

        /// <summary>
        /// Advances character select; starting play builds one or two Player objects and opens
        /// level select, while choosing exit ends the game.
        /// </summary>
        public void UpdateRosterMenu()
        {
            rosterMenu.Update();

            if (rosterMenu.PlayGame())
            {
                // A player-two number of -2 means no second player, so the single-player
                // AssignPlayers overload is used; player two uses its own controller from
                // GetPlayer2Index.
                if (rosterMenu.GetPlayer2Num() != -2)
                    gameplay.AssignPlayers(LoadChar(rosterMenu.GetPlayer1Num(), index,texList.extraPlayerTexs), LoadChar(rosterMenu.GetPlayer2Num(), rosterMenu.GetPlayer2Index(), texList.extraPlayerTexs));
                else
                    gameplay.AssignPlayers(LoadChar(rosterMenu.GetPlayer1Num(), index,texList.extraPlayerTexs));

                // Level select is driven by player one's controller.
                levelSelect.Open(index);
                gameState = GameState.levelSelect;
            }
            else if (rosterMenu.Exit())
            {
                // Game.Exit closes the whole game; there is no path back to the main menu from
                // here.
                this.Exit();
            }
        }

        /// <summary>
        /// Advances level select; a finished choice loads the map and its song and starts gameplay,
        /// and backing out reopens character select.
        /// </summary>
        public void UpdateLevelSelectMenu()
        {
            levelSelect.Update();
            if (levelSelect.LevelSelectedDone())
            {
                // LevelNum 0 loads the Map2 class with the "Map//Map2" texture and 0 also plays
                // "Map1Music"; every other number gets OpenRange and "Map2Music".
                gameplay.AssignMap(LoadMap(levelSelect.LevelNum()));
                if (levelSelect.LevelNum() == 0)
                    MediaPlayer.Play(Content.Load<Song>("Map1Music"));
                else
                    MediaPlayer.Play(Content.Load<Song>("Map2Music"));
                // Both menus are reset here so they start fresh when the game next goes back to
                // them.
                levelSelect.Reset();
                rosterMenu.Reset();
                // The tutorial flag is read before it is cleared below, so only the first game of
                // a session, when no save file has been read, gets true.
                gameplay.Start(saveData, tutorial);
                gameState = GameState.playingGame;
                tutorial = false;
            }
            else if (levelSelect.Exit())
            {
                // Backing out reopens the roster with the same unlock flags and player-one
                // controller; players already assigned are replaced when play is chosen again.
                gameState = GameState.characterSelect;
                rosterMenu.Open(saveData.CharactersUnlocked, index);
                levelSelect.Reset();
            }
        }

        /// <summary>
        /// Advances gameplay and, once it asks for the main menu, resets it, reopens the title
        /// screen, saves and restarts the title music.
        /// </summary>
        public void UpdateGameplay()
        {
            gameplay.Update();
            if (gameplay.MainMenu())
            {
                gameState = GameState.mainMenu;
                gameplay.Reset();
                mainMenu.Open();
                // SAVE blocks the game thread until the save device is no longer busy, so the
                // frame that leaves gameplay can stall.
                SAVE();

                MediaPlayer.Play(Content.Load<Song>("Daylight Battle"));
            }
        }

        /// <summary>
        /// Writes saveData.CharactersUnlocked to the save device, waiting for it before and after;
        /// with no device yet, it creates one and prompts, and nothing is written by that call.
        /// </summary>
        public void SAVE()
        {
            if (saveDevice != null)
            {
                // Polls every 50 ms until any earlier operation finishes, because SaveAsync is
                // only called when the device is idle and ready.
                while (saveDevice.IsBusy) { System.Threading.Thread.Sleep(50); }
                if (saveDevice.IsReady)
                {
                    // Each bool is written with ToString, one per line, so an array of 12 flags
                    // gives 12 lines of "True" or "False", the format LOAD reads.
                    saveDevice.SaveAsync("IndiemonZombiesData", "IndiemonZombiesFile.txt",
                    stream =>
                    {
                        using (StreamWriter sw = new StreamWriter(stream))
                        {
                            for (int i = 0; i < saveData.CharactersUnlocked.Length; i++)
                                sw.WriteLine(saveData.CharactersUnlocked[i].ToString());
                        }
                    });
                }
                // Waiting again until IsBusy is false makes the asynchronous save finish before
                // SAVE returns.
                while (saveDevice.IsBusy) { System.Threading.Thread.Sleep(50); }
            }
            else
            {
                // Same device setup as in UpdateMainMenu; the current flags are saved only by a
                // later SAVE once the device is ready.
                if (saveDevice == null)
                {
                    SharedSaveDevice ssd = new SharedSaveDevice();

                    // Add it to the Components collection of this game
                    // to have it automatically service. This will call
                    // its DeviceSelectorCanceled and DeviceChanged events
                    // and will call Update on the device automatically.
                    Components.Add(ssd);

                    // Represent ssd with an IAsyncSaveDevice reference
                    saveDevice = ssd;
                    ssd.DeviceSelectorCanceled
                        += (s, e) => e.Response = SaveDeviceEventResponse.Force;


                    ssd.DeviceDisconnected
                        += (s, e) => e.Response = SaveDeviceEventResponse.Force;
                    ssd.PromptForDevice();
                }
            }
        }

        /// <summary>
        /// Reads the unlocked flags back from the save file and returns whether that counted as
        /// success; with no device it creates one, prompts and returns false.
        /// </summary>
        public bool LOAD()
        {
            if (saveDevice != null)
            {
                bool load = false;
                // Waits for any pending operation, as SAVE does, before touching the file.
                while (saveDevice.IsBusy) { System.Threading.Thread.Sleep(50); }
                try
                {

                    if (saveDevice.IsReady)
                    {

                        // A missing file also counts as success: load is set true and saveData
                        // keeps its current flags.
                        if (saveDevice.FileExists("IndiemonZombiesData", "IndiemonZombiesFile.txt"))
                        {

                            // Load runs the callback to read the stream; load and tutorial are
                            // changed only inside it, after every flag has been read.
                            saveDevice.Load("IndiemonZombiesData", "IndiemonZombiesFile.txt",
                                stream =>
                                {
                                    using (StreamReader sr = new StreamReader(stream))
                                    {
                                        for (int i = 0; i < saveData.CharactersUnlocked.Length; i++)
                                        {
                                            // Only the exact text "False" locks an entry and any
                                            // other line unlocks it; if the file has fewer lines
                                            // than the array, ReadLine returns null, Equals
                                            // throws, and entries already read stay changed.
                                            if (sr.ReadLine().Equals("False"))
                                                saveData.CharactersUnlocked[i] = false;
                                            else
                                                saveData.CharactersUnlocked[i] = true;
                                        }
                                        load = true;
                                        tutorial = false;
                                    }
                                });

                        }
                        else
                            load = true;
                    }
                }
                catch 
                {
                    // Any exception that reaches here, such as a short file, makes LOAD report
                    // failure.
                    return false;
                }

                // If the device was not ready, load is still false here and the method returns
                // false.
                while (saveDevice.IsBusy) { System.Threading.Thread.Sleep(50); }
                return load;
            }
            else
            {
                // Same device setup as in SAVE; the file can be read only by a later call once the
                // device is ready.
                if (saveDevice == null)
                {
                    SharedSaveDevice ssd = new SharedSaveDevice();

                    // Add it to the Components collection of this game
                    // to have it automatically service. This will call
                    // its DeviceSelectorCanceled and DeviceChanged events
                    // and will call Update on the device automatically.
                    Components.Add(ssd);

                    // Represent ssd with an IAsyncSaveDevice reference
                    saveDevice = ssd;
                    ssd.DeviceSelectorCanceled
                        += (s, e) => e.Response = SaveDeviceEventResponse.Force;


                    ssd.DeviceDisconnected
                        += (s, e) => e.Response = SaveDeviceEventResponse.Force;
                    ssd.PromptForDevice();
                }
                return false;
            }
        }

        /// <summary>
        /// Builds a Player for roster number num, loading its sprite sheet and attack textures by
        /// name; the ContentManager returns cached textures when the same character is loaded
        /// again.
        /// </summary>
        public Player LoadChar(int num, PlayerIndex index, Texture2D[] extraTexs)
        {
            Texture2D charTex;
            Texture2D[] atkTexs;
            if (num == 0) // FAIRDE
            {
                charTex = Content.Load<Texture2D>("IndiemonSprites//Fairde");
                atkTexs = new Texture2D[] { 
                    Content.Load<Texture2D>("Atks//Wind Shot"),
                    Content.Load<Texture2D>("Atks//Wind Slice"),
                    Content.Load<Texture2D>("Atks//Wind Storm"),};

                // The fifth Player argument is an empty texture array for every character.
                return new Player(charTex, num, index, atkTexs, new Texture2D[0], extraTexs, soundBank);
            }
            else if (num == 1) // NIMBASTORM
            {
                charTex = Content.Load<Texture2D>("IndiemonSprites//Nimbastorm");
                atkTexs = new Texture2D[] { 
                    Content.Load<Texture2D>("Atks//Electric Shot"),
                    Content.Load<Texture2D>("Atks//Shock"),
                    Content.Load<Texture2D>("Atks//Super Shock"),};

                return new Player(charTex, num, index, atkTexs, new Texture2D[0], extraTexs, soundBank);
            }
            else if (num == 2) // FOLJA
            {
                charTex = Content.Load<Texture2D>("IndiemonSprites//Folja");
                // Folja's first two attack slots load the same "Leaf Shot" texture, and Armahive
                // below also repeats "Bee", so slots can share one instance.
                atkTexs = new Texture2D[] { 
                    Content.Load<Texture2D>("Atks//Leaf Shot"),
                    Content.Load<Texture2D>("Atks//Leaf Shot"),
                    Content.Load<Texture2D>("Atks//LeafShots3"),};

                return new Player(charTex, num, index, atkTexs, new Texture2D[0], extraTexs, soundBank);
            }
            else if (num == 3) // VARLEAF
            {
                charTex = Content.Load<Texture2D>("IndiemonSprites//Varleaf");
                // Varleaf and Dracoda get four attack textures; every other character gets three.
                atkTexs = new Texture2D[] { 
                    Content.Load<Texture2D>("Atks//Acorn"),
                    Content.Load<Texture2D>("Atks//Leaf Shot"),
                    Content.Load<Texture2D>("Atks//BigAcorn"),
                    Content.Load<Texture2D>("Atks//Acorn Bomb"),};

                return new Player(charTex, num, index, atkTexs, new Texture2D[0], extraTexs, soundBank);
            }

            else if (num == 4) // OPTOGO
            {
                charTex = Content.Load<Texture2D>("IndiemonSprites//Optogo");
                atkTexs = new Texture2D[] { 
                    Content.Load<Texture2D>("Atks//Dark Sphere"),
                    Content.Load<Texture2D>("Atks//Mind Cut"),
                    Content.Load<Texture2D>("Atks//Horror"),};

                return new Player(charTex, num, index, atkTexs, new Texture2D[0], extraTexs, soundBank);
            }

            else if (num == 5) // SEAWEED
            {
                charTex = Content.Load<Texture2D>("IndiemonSprites//Seaweed");
                atkTexs = new Texture2D[] { 
                    Content.Load<Texture2D>("Atks//Aqua Missile"),
                    Content.Load<Texture2D>("Atks//Water Swirl"),
                    Content.Load<Texture2D>("Atks//Flood"),};

                return new Player(charTex, num, index, atkTexs, new Texture2D[0], extraTexs, soundBank);
            }
            if (num == 6) // MUSKASHROOM
            {
                charTex = Content.Load<Texture2D>("IndiemonSprites//Muskashroom");
                atkTexs = new Texture2D[] { 
                    Content.Load<Texture2D>("Atks//Shroom Punch"),
                    Content.Load<Texture2D>("Atks//Rock Spikes"),
                    Content.Load<Texture2D>("Atks//Quake"),};

                return new Player(charTex, num, index, atkTexs, new Texture2D[0], extraTexs, soundBank);
            }
            else if (num == 7) // ARMAHIVE
            {
                charTex = Content.Load<Texture2D>("IndiemonSprites//Armahive");
                atkTexs = new Texture2D[] { 
                    Content.Load<Texture2D>("Atks//Bee"),
                    Content.Load<Texture2D>("Atks//Bug Ray"),
                    Content.Load<Texture2D>("Atks//Bee"),};

                return new Player(charTex, num, index, atkTexs, new Texture2D[0], extraTexs, soundBank);
            }
            else if (num == 8) // DRACODA
            {
                charTex = Content.Load<Texture2D>("IndiemonSprites//Dracoda");
                atkTexs = new Texture2D[] { 
                    Content.Load<Texture2D>("Atks//Burn"),
                    Content.Load<Texture2D>("Atks//Burn2"),
                    Content.Load<Texture2D>("Atks//Fire Breath"),
                    Content.Load<Texture2D>("Atks//Fire Wind"),};

                return new Player(charTex, num, index, atkTexs, new Texture2D[0], extraTexs, soundBank);
            }
            else if (num == 9) // RABBIDUSK
            {
                charTex = Content.Load<Texture2D>("IndiemonSprites//Rabbidusk");
                atkTexs = new Texture2D[] { 
                    Content.Load<Texture2D>("Atks//Shade Shock"),
                    Content.Load<Texture2D>("Atks//Shade Ray"),
                    Content.Load<Texture2D>("Atks//Shadow Attack"),};

                return new Player(charTex, num, index, atkTexs, new Texture2D[0], extraTexs, soundBank);
            }
            else if (num == 10) // ABSOR
            {
                charTex = Content.Load<Texture2D>("IndiemonSprites//Absor");
                atkTexs = new Texture2D[] { 
                    Content.Load<Texture2D>("Atks//Bug Aura"),
                    Content.Load<Texture2D>("Atks//Bug Ray"),
                    Content.Load<Texture2D>("Atks//Energy Blast"),};

                return new Player(charTex, num, index, atkTexs, new Texture2D[0], extraTexs, soundBank);
            }

            else if (num == 11) // ANCHETOMB
            {
                charTex = Content.Load<Texture2D>("IndiemonSprites//Anchetomb");
                atkTexs = new Texture2D[] { 
                    Content.Load<Texture2D>("Atks//Rock Tackle"),
                    Content.Load<Texture2D>("Atks//Rock Shard"),
                    Content.Load<Texture2D>("Atks//Rock Blast"),};

                return new Player(charTex, num, index, atkTexs, new Texture2D[0], extraTexs, soundBank);
            }
            else
            {
                // Any number outside 0 to 11 gets Fairde's textures but still passes its own num
                // to Player.
                charTex = Content.Load<Texture2D>("IndiemonSprites//Fairde");
                atkTexs = new Texture2D[] { 
                    Content.Load<Texture2D>("Atks//Wind Shot"),
                    Content.Load<Texture2D>("Atks//Wind Slice"),
                    Content.Load<Texture2D>("Atks//Wind Storm"),};

                return new Player(charTex, num, index, atkTexs, new Texture2D[0], extraTexs, soundBank);
            }
        }

        /// <summary>
        /// Maps level number 0 to the Map2 class and every other number to OpenRange, each with its
        /// own background texture.
        /// </summary>
        public Map LoadMap(int num)
        {
            if (num == 0)
                return new Map2(Content.Load<Texture2D>(@"Map//Map2"));
            else
                return new OpenRange(Content.Load<Texture2D>(@"Map//Open Range"));
        }

        /// <summary>
        /// Runs each frame in trial mode outside the main menu; holding X opens the marketplace for
        /// the index controller or, if no gamer is signed in there, the sign-in screen.
        /// </summary>
        public void BuyControls()
        {
            // If the X button is pressed and the user can purchase content, take them to the marketplace
            if (GamePad.GetState(index).IsButtonDown(Buttons.X))
            {
                // Once the Guide is open this check fails, so holding X does not reopen it on
                // every frame.
                if (!Guide.IsVisible)
                {
                    // A signed-in gamer without purchase rights gets neither the marketplace nor a
                    // sign-in prompt.
                    if (CanPurchaseContent(index))
                    {
                        try
                        {
                            Guide.ShowMarketplace(index);
                        }
                        catch (Exception ex)
                        {
                            // A failed marketplace call is only logged to the debug output, and
                            // the game carries on.
                            Debug.WriteLine("Purchase fail: " + ex.Message);
                        }
                    }
                    else if (Gamer.SignedInGamers[index] == null)
                    {
                        // Shows one sign-in pane and accepts only online profiles, since
                        // ShowSignIn's second argument is true.
                        Guide.ShowSignIn(1, true);
                    }
                }
            }
        }

        /// <summary>
        /// True only when a gamer is signed in on that controller and their privileges allow buying
        /// content.
        /// </summary>
        private bool CanPurchaseContent(PlayerIndex player)
        {
            SignedInGamer gamer = Gamer.SignedInGamers[player];
            if ((gamer != null) && gamer.Privileges.AllowPurchaseContent)
                return true; 
            return false;
        }

        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Draw(GameTime gameTime)
        {
            graphics.GraphicsDevice.Clear(Color.CornflowerBlue);
            // Start drawing
            spriteBatch.Begin();
            // Draws the same screen that Update advanced, chosen by gameState; during the intro
            // that is the main menu, under the logo.
            if (gameState == GameState.mainMenu)
                mainMenu.Draw(spriteBatch);
            else if (gameState == GameState.characterSelect)
                rosterMenu.Draw(spriteBatch);
            else if (gameState == GameState.levelSelect)
                levelSelect.Draw(spriteBatch);
            else if (gameState == GameState.playingGame)
                gameplay.Draw(spriteBatch);
            // Uses the same condition as the BuyControls call in Update, so the banner appears
            // exactly where X can start a purchase.
            if(Guide.IsTrialMode && gameState != GameState.mainMenu)
                spriteBatch.Draw(purchaseTex, new Vector2(50, 400), Color.White);
            // Drawn after the screen in the same batch, so the logo sits on top until its intro is
            // over.
            if (!logo.IntroOver())
                logo.Draw(spriteBatch);
            spriteBatch.End();

            base.Draw(gameTime);
        }
    }
}
