/*
 * Runs the whole game on XNA. LoadContent builds every screen object and gives each one the
 * textures, fonts, songs and sound bank it uses. Update then sends input to one screen per frame
 * by testing state flags and busy checks in a fixed order, with ControlsBuy added on top during
 * trial mode. Draw layers every screen inside one sprite batch, so whatever is drawn later sits on
 * top. The Player object is the shared state: screens that edit it return a replacement through
 * getPlayer when they close, and battle results, gold and the day counter are written into it
 * here. Control passes from the logo to the title screen, the starter deck choice and the intro,
 * each fading out over about 51 frames, and saving and loading read and write one text file
 * through an EasyStorage device in a fixed line order.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using EasyStorage;

namespace Sample
{
    /// <summary>
    /// Holds every screen as a field, and the boolean fields act as a state machine. When two flags
    /// are true at once, the order of tests in Update decides which screen gets input, not which
    /// flag was set last.
    /// </summary>
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        //VARIABLES!

        #region GameVariables
        //GRAPHICS!

        private GraphicsDeviceManager graphics;
        /// <summary>
        /// Created in LoadContent and passed to every screen's Draw inside a single Begin/End pair,
        /// so the order of calls in Draw is the stacking order on screen.
        /// </summary>
        private SpriteBatch spriteBatch;

        //Logo

        private VelvaniaVGLogo logo;

        //CREDITS!

        Boolean credits = false;
        /// <summary>
        /// Starts at y 480, the bottom edge of the 800x480 area that Draw fills, so the credits
        /// texture begins just below the screen and scrolls up from there.
        /// </summary>
        Vector2 creditsPos = new Vector2(0, 480);
        /// <summary>
        /// The height of this texture sets how long the credits last. Credits ends the scroll only
        /// once the top edge has moved a full texture height above the screen.
        /// </summary>
        Texture2D creditsTex;

        //SOUND!

        private AudioEngine audioEngine;
        /// <summary>
        /// Loaded into the same audio engine as soundBank; the cues played through soundBank take
        /// their waves from this bank.
        /// </summary>
        private WaveBank waveBank;
        /// <summary>
        /// Passed to nearly every screen, so the screens play their own cues such as "select",
        /// "move" and "back" besides the ones played here.
        /// </summary>
        private SoundBank soundBank;


        //SAVING/LOADING DATA!

        IAsyncSaveDevice saveDevice;
        /// <summary>
        /// Set by LoadData when the save file is missing or reading it throws. While it is true,
        /// the title screen shows noDataTex, and the next A press only clears the flag instead of
        /// choosing a menu entry.
        /// </summary>
        Boolean DATANOTFOUND = false;
        /// <summary>
        /// Set when A picks title entry 0 or 1. It stays true over several frames, because the
        /// storage prompt is asynchronous and Update acts only once saveDevice reports ready.
        /// Update clears it after acting, so the load or fade starts once per press.
        /// </summary>
        Boolean buttonPressed = false;

        /// <summary>
        /// Set at the end of SAVE. While it is true, main menu input only waits for A to dismiss
        /// it, and Draw overlays savedTex.
        /// </summary>
        Boolean SaveComplete = false;

        /// <summary>
        /// savedTex, noDataTex and trialSaveTex are all drawn at y 175, centred on x 400 by taking
        /// half the texture width off 400.
        /// </summary>
        Texture2D savedTex;
        Texture2D noDataTex;
        Texture2D trialSaveTex;
        /// <summary>
        /// Set when the load entry is chosen under simulated trial mode. trialSaveTex shows until
        /// the next A press clears it, and no load is attempted.
        /// </summary>
        Boolean trialSave = false;

        /// <summary>
        /// Drawn at the top left during trial mode on the title screen, main menu and battlegrounds
        /// menu, the places where Y opens the marketplace.
        /// </summary>
        Texture2D purchaseTex;

        //BATTLE SCREEN!

        Battle battle;
        /// <summary>
        /// Built once from all tile textures and shared with the enemy list, the battle, the shop
        /// tile list, the booster packs and LoadData, which turns saved tile names back into tiles
        /// through FindTile.
        /// </summary>
        TileList tileList;

        //BATTLEGROUNDS STUFF

        Player player;
        /// <summary>
        /// Indexed by battleground number. The same number indexes player.EnemyGold, getWins and
        /// getLosses, which is how a fight and its results stay tied to one opponent.
        /// </summary>
        EnemyList enemyList;
        /// <summary>
        /// Its menuBattlegroundsNum() picks the opponent when a battle starts. When the battle
        /// ends, the result is recorded against whatever slot it reports at that moment.
        /// </summary>
        BattlegroundsMenu MENUbattlegrounds;
        /// <summary>
        /// Two dialog objects are kept so the after-battle win and loss lines can be set when the
        /// battle starts, while the pre-battle dialog is still on screen.
        /// </summary>
        CharacterTalk MENUcharacterTalk;
        CharacterTalk MENUafterBattleCharacterTalk;

        /// <summary>
        /// True from entering a battle until battle.EndBattle() reports the end. In between, Update
        /// runs battle.Update each frame unless a screen earlier in the chain is busy.
        /// </summary>
        Boolean inBattle = false;

        //BATTLEGROUNDS TUTORIAL

        TutorialBattle tutorialBattle;

        //MENUS
        MainMenu mainMenu;
        /// <summary>
        /// Opened with the player and read back through getPlayer on exit, because the edited deck
        /// lives in the editor until then.
        /// </summary>
        DeckEditor MENUdeckEditor;

        /// <summary>
        /// Each shop screen, like the deck editor, hands back a changed Player through getPlayer
        /// when B leaves it.
        /// </summary>
        ShopSell shopSell;
        ShopTileBuy shopTileBuy; ShopBooster shopBooster;

        /// <summary>
        /// Supplies three tile sets; the one shown depends on player.ShopDay.
        /// </summary>
        ShopTileList shopTileList;
        /// <summary>
        /// NewDay is called on it after every finished battle, next to player.changeDay.
        /// </summary>
        BoosterPacks boosterPacks;

        //BATTLEGROUNDS MENU
        Boolean battleGroundsMenu = false;

        //TITLE SCREEN
        Boolean titleScreen = true;
        /// <summary>
        /// Cursor on the title screen, held between 0 and 2 by the up and down handlers. Entry 0
        /// starts a new game, 1 loads the save and 2 exits.
        /// </summary>
        int titleScreenNum = 0;
        /// <summary>
        /// A value of 255 means the title screen is waiting for input; anything lower means it is
        /// fading. It drops by 5 per Update and ends the title screen once below 1, which takes 51
        /// steps from 255. Draw also uses it as the colour of the title texture, so the picture
        /// darkens and turns transparent as it falls.
        /// </summary>
        int fadeOut = 255;

        /// <summary>
        /// Drawn full screen with fadeOut as its colour.
        /// </summary>
        Texture2D titleTex;
        /// <summary>
        /// Draws the title cursor only while fadeOut is still 255.
        /// </summary>
        MainMenuIcon titleIcon;

        //CHOOSE STARTER DECK

        Boolean chooseDeck = true;
        /// <summary>
        /// Drawn full screen with chooseDeckfadeOut as its colour, on top of the menus but under
        /// the title screen.
        /// </summary>
        Texture2D chooseDeckTex;
        /// <summary>
        /// Draws the deck cursor at chooseDeckNum only before the fade begins.
        /// </summary>
        BattlegroundsMenuIcon chooseDeckIcon;

        /// <summary>
        /// Starter deck cursor, held between 0 and 2 by the left and right handlers. It picks which
        /// entry of enemyList.StarterDecks() becomes the player's deck.
        /// </summary>
        int chooseDeckNum = 0;
        /// <summary>
        /// Works like fadeOut: 255 waits for input, and lower values fade by 5 per Update until
        /// below 1, when chooseDeck turns false.
        /// </summary>
        int chooseDeckfadeOut = 255;

        //INTRO

        Boolean intro = true;
        /// <summary>
        /// Drawn full screen, faded by introfadeOut.
        /// </summary>
        Texture2D introTex;
        /// <summary>
        /// The blinking prompt drawn at (700, 400) while the intro waits for input.
        /// </summary>
        Texture2D aFlashTex;

        /// <summary>
        /// Works like fadeOut; once below 1, the intro ends and the menu song starts.
        /// </summary>
        int introfadeOut = 255;
        /// <summary>
        /// Counted up in Draw, not Update, so the blink rate follows the frame rate of Draw.
        /// </summary>
        int aFlashTimer = 0;

        //CONTROLS

        KeyboardState prevKey = Keyboard.GetState();
        /// <summary>
        /// Shared by every handler that reads one controller. Each handler stores the current state
        /// at its end, so the next frame's comparison sees only new presses.
        /// </summary>
        GamePadState prevPad;
        /// <summary>
        /// Kept apart for ControlsBuy, which runs in the same Update as another handler. If it
        /// shared prevPad, the later handler would find its previous state already overwritten with
        /// the current one and would miss the press.
        /// </summary>
        GamePadState prevPad3;


        /// <summary>
        /// One previous state per controller, because on the title screen any of the four pads can
        /// take over the game.
        /// </summary>
        GamePadState[] prevpad = new GamePadState[4];

        /// <summary>
        /// The controller that drives the game after the title screen. Until a press sets it, it
        /// holds the enum's zero value, PlayerIndex.One.
        /// </summary>
        PlayerIndex index;
        #endregion


        public Game1()
        {
            // Must be created in the constructor, before Initialize, so the graphics device exists
            // when LoadContent runs.
            graphics = new GraphicsDeviceManager(this);

            // All Content.Load calls below are relative to this folder. The XACT files are instead
            // opened by explicit "Content\\" paths.
            Content.RootDirectory = "Content";
        }



        protected override void Initialize()
        {

            // Sets which languages EasyStorage may use for its own storage prompts and messages.
            EasyStorageSettings.SetSupportedLanguages(Language.English,
            Language.Spanish);


            // Turns on tap gestures only, so the touch panel reports no other gesture types.
            TouchPanel.EnabledGestures = GestureType.Tap;

            //GAMER SERVICES

            Components.Add(new GamerServicesComponent(this));

            // Runs after the component is added. base.Initialize initialises registered components
            // and then calls LoadContent.
            base.Initialize();
        }

        #region content


        /// <summary>
        /// Loads every asset and builds each screen object. The order of textures inside each array
        /// is the order the receiving class indexes into, so inserting or removing an entry shifts
        /// every later index for that class.
        /// </summary>
        protected override void LoadContent()
        {

            //Create a new SpriteBatch, which can be used to draw textures.
            spriteBatch = new SpriteBatch(GraphicsDevice);

            //SOUND!

            //gets the audioEngine
            audioEngine = new AudioEngine("Content\\AudioEngine.xgs");
            // The wave bank and sound bank must be created against the audio engine made just
            // above.
            waveBank = new WaveBank(audioEngine, "Content\\Wave Bank.xwb");
            soundBank = new SoundBank(audioEngine, "Content\\Sound Bank.xsb");



            // Eight spike textures, red then blue, passed to TileList as its second array.
            Texture2D[] eTexture = { Content.Load<Texture2D>("RedSpike"), Content.Load<Texture2D>("RedSpike2"), Content.Load<Texture2D>("RedSpike3"), Content.Load<Texture2D>("RedSpike4"), Content.Load<Texture2D>("blueSpike"), Content.Load<Texture2D>("blueSpike2"), Content.Load<Texture2D>("blueSpike3"), Content.Load<Texture2D>("blueSpike4") };

            // One portrait per tile, in the order TileList receives them. Any index TileList keeps
            // into this array depends on this exact sequence.
            Texture2D[] sTexture = { Content.Load<Texture2D>("Absor"), Content.Load<Texture2D>("Anchetomb"), 
            Content.Load<Texture2D>("Aniwind"), Content.Load<Texture2D>("Antect"), Content.Load<Texture2D>("Aquaragon"), 
             Content.Load<Texture2D>("Arbamor"),  Content.Load<Texture2D>("Armahive"),  Content.Load<Texture2D>("Armarat"),  
            Content.Load<Texture2D>("Babawawa"),  Content.Load<Texture2D>("Babooz"), 
            Content.Load<Texture2D>("Bagyst"), Content.Load<Texture2D>("Batomb"), Content.Load<Texture2D>("Battafang"),
            Content.Load<Texture2D>("Blazago"),  Content.Load<Texture2D>("Blazar"),  Content.Load<Texture2D>("Bouldeer"), 
            Content.Load<Texture2D>("Bunnidusk"), Content.Load<Texture2D>("Centenamon"), Content.Load<Texture2D>("Chimleaf"),
            Content.Load<Texture2D>("Cole"), 
            Content.Load<Texture2D>("Cresafeline"), Content.Load<Texture2D>("Cresakitten"), Content.Load<Texture2D>("Crustaver"),
             
            Content.Load<Texture2D>("Dedelish"), Content.Load<Texture2D>("Dewrana"),  Content.Load<Texture2D>("Diamon"),
             
            Content.Load<Texture2D>("Dracoda"), Content.Load<Texture2D>("Drastaram"), Content.Load<Texture2D>("Dromine"),
             
            Content.Load<Texture2D>("Duskhound"), Content.Load<Texture2D>("Dusktike"), Content.Load<Texture2D>("Dux"), 
            Content.Load<Texture2D>("Earthape"), Content.Load<Texture2D>("Earthon"), Content.Load<Texture2D>("Elecama"), 
            Content.Load<Texture2D>("Electaroo"), Content.Load<Texture2D>("Elefantis"), Content.Load<Texture2D>("Elemoss"),
             
            Content.Load<Texture2D>("Embasaur"), 
            Content.Load<Texture2D>("Exo"), Content.Load<Texture2D>("Exocade"), Content.Load<Texture2D>("Fairde"), 
            Content.Load<Texture2D>("Fantoshade"), Content.Load<Texture2D>("Ferracharge"), Content.Load<Texture2D>("Flamba"),
             
            Content.Load<Texture2D>("Flaroose"), 
            Content.Load<Texture2D>("Flobear"), Content.Load<Texture2D>("Flocub"), Content.Load<Texture2D>("Florasaur"), 
            Content.Load<Texture2D>("Foliaten"), Content.Load<Texture2D>("Folja"), Content.Load<Texture2D>("Forhino"), 
            Content.Load<Texture2D>("Geckalf"), Content.Load<Texture2D>("Geckasaur"), Content.Load<Texture2D>("Hareade"), 
            Content.Load<Texture2D>("Hareglade"), Content.Load<Texture2D>("Hawx"), Content.Load<Texture2D>("Heatrakin"), 
            Content.Load<Texture2D>("Herma"), Content.Load<Texture2D>("Higlet"), Content.Load<Texture2D>("Hopper"), 
            Content.Load<Texture2D>("Hornoceros"), Content.Load<Texture2D>("Humadro"), Content.Load<Texture2D>("Icix"),
             
            Content.Load<Texture2D>("Igniavis"), Content.Load<Texture2D>("Infamutt"), Content.Load<Texture2D>("Inferhound"),
             
            Content.Load<Texture2D>("Iris"), Content.Load<Texture2D>("Kangacharge"), Content.Load<Texture2D>("Kangapunch"), 
            Content.Load<Texture2D>("Karachimp"), Content.Load<Texture2D>("Kitiplant"), Content.Load<Texture2D>("Lazidult"), 
            Content.Load<Texture2D>("Lazoth"), Content.Load<Texture2D>("Lectaeel"), Content.Load<Texture2D>("Lectaragon"),
            Content.Load<Texture2D>("Lief"), Content.Load<Texture2D>("Lizazo"), Content.Load<Texture2D>("Lizobeast"), 
            Content.Load<Texture2D>("Lizoflash"), Content.Load<Texture2D>("Lokamor"), Content.Load<Texture2D>("Lokie"),
             
            Content.Load<Texture2D>("Malastone"), Content.Load<Texture2D>("Marlux"), Content.Load<Texture2D>("Mechashade"), 
            Content.Load<Texture2D>("Medioso"), Content.Load<Texture2D>("Medobear"), Content.Load<Texture2D>("Meku"), 
            Content.Load<Texture2D>("Miki"), Content.Load<Texture2D>("Mireram"), Content.Load<Texture2D>("Moltarock"), 
            Content.Load<Texture2D>("Montike"), Content.Load<Texture2D>("Mounspike"), Content.Load<Texture2D>("Mountig"),
             
            Content.Load<Texture2D>("Muskashroom"), Content.Load<Texture2D>("Mythoblaze"), 
            Content.Load<Texture2D>("Mythoshock"), Content.Load<Texture2D>("Mythosplash"), Content.Load<Texture2D>("Naipuma"),
             
            Content.Load<Texture2D>("Naipup"), Content.Load<Texture2D>("Nimbastorm"), Content.Load<Texture2D>("Nimbazap"), 
            Content.Load<Texture2D>("Nimgon"), Content.Load<Texture2D>("Opasaur"), Content.Load<Texture2D>("Opticeps"), 
            Content.Load<Texture2D>("Optogo"), Content.Load<Texture2D>("Oso"), Content.Load<Texture2D>("Owlastar"), 
            Content.Load<Texture2D>("Panisquid"), Content.Load<Texture2D>("Paracoon"), Content.Load<Texture2D>("Paramantis"), 
            Content.Load<Texture2D>("Paravine"), Content.Load<Texture2D>("Penbomb"), Content.Load<Texture2D>("Penguissle"), 
            Content.Load<Texture2D>("Pentula"), Content.Load<Texture2D>("Pesleaf"), Content.Load<Texture2D>("Petaslam"),
             
            Content.Load<Texture2D>("Petihop"), Content.Load<Texture2D>("Platibolt"), Content.Load<Texture2D>("Platistorm"),
             
            Content.Load<Texture2D>("Porlume"), Content.Load<Texture2D>("Poshade"), Content.Load<Texture2D>("Pyramal"), 
            Content.Load<Texture2D>("Pyrosaur"), Content.Load<Texture2D>("Rabbidusk"), Content.Load<Texture2D>("Rapiwolf"),
             
            Content.Load<Texture2D>("Raptakid"), 
            Content.Load<Texture2D>("Raptosky"), Content.Load<Texture2D>("Ravacub"), Content.Load<Texture2D>("Ravagrizz"), 
            Content.Load<Texture2D>("Rosario"), Content.Load<Texture2D>("Rubavem"), Content.Load<Texture2D>("Rubem"), 
            Content.Load<Texture2D>("Scaricheri"), Content.Load<Texture2D>("Scorchakin"), Content.Load<Texture2D>("Scorpiler"), 
            Content.Load<Texture2D>("Seaweed"), Content.Load<Texture2D>("Shadavus"), Content.Load<Texture2D>("Shattum"),
             
            Content.Load<Texture2D>("Shellshock"), 
            Content.Load<Texture2D>("Silvapray"), Content.Load<Texture2D>("Spira"), Content.Load<Texture2D>("Spiratomb"), 
            Content.Load<Texture2D>("Steamander"), Content.Load<Texture2D>("Stegacendo"), Content.Load<Texture2D>("Stonasaur"), 
            Content.Load<Texture2D>("Storopo"), Content.Load<Texture2D>("Stratagon"), Content.Load<Texture2D>("Stravolc"),
            Content.Load<Texture2D>("Swadusk"), Content.Load<Texture2D>("Tedabear"), Content.Load<Texture2D>("Terra"), 
            Content.Load<Texture2D>("Toishock"), Content.Load<Texture2D>("Toxiskunk"), Content.Load<Texture2D>("Trimite"), 
            Content.Load<Texture2D>("Trixa"), Content.Load<Texture2D>("Unicorn"), Content.Load<Texture2D>("Varleaf"), 
            Content.Load<Texture2D>("Volcuris"), Content.Load<Texture2D>("Voltabee"), Content.Load<Texture2D>("Walake"), 
            Content.Load<Texture2D>("Whirtle"), Content.Load<Texture2D>("Zanijest"), Content.Load<Texture2D>("Zany"), 
         
        };
            // Shared tile back, plus one tile texture per element type; the element order here is
            // what TileList receives.
            Texture2D backTex = Content.Load<Texture2D>("Tile");
            Texture2D[] typeEBTex = { Content.Load<Texture2D>("EarthTile"), Content.Load<Texture2D>("FlameTile"), Content.Load<Texture2D>("ThunderTile"), Content.Load<Texture2D>("DarkTile"), Content.Load<Texture2D>("AirTile"), Content.Load<Texture2D>("StoneTile"), Content.Load<Texture2D>("NeutralTile"), Content.Load<Texture2D>("AquaTile") };
            // TileList is built before anything else that takes it, because the enemy list,
            // battle, shop list and booster packs all get this instance.
            tileList = new TileList(sTexture, eTexture, backTex, typeEBTex);

            //BATTLEGROUNDS LOAD


            Texture2D[] arenaTex = { Content.Load<Texture2D>("BackgroundIce"), Content.Load<Texture2D>("BackgroundBoss"), Content.Load<Texture2D>("BackgroundDesert"), Content.Load<Texture2D>("BackgroundGrass"), Content.Load<Texture2D>("BackgroundMountainTop"), Content.Load<Texture2D>("BackgroundMountainDarkForest"), Content.Load<Texture2D>("BackgroundMushroom"), Content.Load<Texture2D>("BackgroundPort"), Content.Load<Texture2D>("battleBackground") };
            // Arena backgrounds and battle songs go together into EnemyList, which hands each
            // enemy its arena texture and song through GetArenaTex and getSong.
            Song[] bgSongs = { Content.Load<Song>("Paper Turtles"), Content.Load<Song>("Mounting Assault"), Content.Load<Song>("Gaelport"), Content.Load<Song>("Bring your Galoshes"), Content.Load<Song>("Fragments"), Content.Load<Song>("Lost Corridors"), Content.Load<Song>("Unlikely Places"), Content.Load<Song>("Beakers") };

            // Must come after tileList, since enemy decks and the starter decks used by
            // ChooseDeckControls come out of it.
            enemyList = new EnemyList(tileList, arenaTex, bgSongs);


            //BATTLE LOAD

            Texture2D[] battleTextures = { 
            Content.Load<Texture2D>("BlankTile"), Content.Load<Texture2D>("battleBackground"), Content.Load<Texture2D>("battleBoardBackground"),
            Content.Load<Texture2D>("SelectedGrid"),  Content.Load<Texture2D>("PlayerGridTex"), Content.Load<Texture2D>("EnemyGridTex"),
            Content.Load<Texture2D>("Attacks"), Content.Load<Texture2D>("HandBox")};

            // Extra textures for the battle screen, grouped by role: selection highlights, board
            // display, turn card pieces and on-screen buttons.
            Texture2D[] selectedTextures = { Content.Load<Texture2D>("SelectedTile"), Content.Load<Texture2D>("black"), Content.Load<Texture2D>("Y"), Content.Load<Texture2D>("SelectedTile2") };
            Texture2D[] boardShowTile = { Content.Load<Texture2D>("BattleShow"), Content.Load<Texture2D>("blank") };

            Texture2D[] turnCardTex = { Content.Load<Texture2D>("IconUp"), Content.Load<Texture2D>("TurnCardBox"), Content.Load<Texture2D>("TurnCard"), Content.Load<Texture2D>("TurnCard1"), Content.Load<Texture2D>("TurnCard2") };

            Texture2D[] otherButtons = { Content.Load<Texture2D>("Pause"), Content.Load<Texture2D>("RightArrow"), Content.Load<Texture2D>("LeftArrow"), Content.Load<Texture2D>("ElementGuide") };
            // The battle gets its own background here, but SetBackground replaces it with the
            // opponent's arena each time a fight starts.
            battle = new Battle(battleTextures, selectedTextures, boardShowTile, turnCardTex, Content.Load<Texture2D>("RewardBox"), Content.Load<SpriteFont>("font"), tileList, otherButtons, Content.Load<Song>("Una in Black"), soundBank);

            // Order matters for BattlegroundsMenu: board and icons first, then character
            // portraits, then money box, shoulder and arrow buttons, lock and leave.
            Texture2D[] playerbattleTextures = {Content.Load<Texture2D>("battleBoardBackground"), Content.Load<Texture2D>("IconUp"), Content.Load<Texture2D>("WinLoseBoxes"), Content.Load<Texture2D>("blank"),
            Content.Load<Texture2D>("Mare"),Content.Load<Texture2D>("Flamma"), Content.Load<Texture2D>("Jace"), Content.Load<Texture2D>("Folium"), Content.Load<Texture2D>("Aer"),
            Content.Load<Texture2D>("Umbra"), Content.Load<Texture2D>("Dain"), Content.Load<Texture2D>("Emma"), Content.Load<Texture2D>("Gil"), Content.Load<Texture2D>("Flame Guard"),
            Content.Load<Texture2D>("Zek"), Content.Load<Texture2D>("DrIndie"), Content.Load<Texture2D>("Frey"), Content.Load<Texture2D>("TheBoss"), Content.Load<Texture2D>("Nova"),
            Content.Load<Texture2D>("Aaden"), Content.Load<Texture2D>("Landon"), Content.Load<Texture2D>("Rickard"), Content.Load<Texture2D>("EvilLandon"), Content.Load<Texture2D>("MoneyBox"),
            Content.Load<Texture2D>("LB"), Content.Load<Texture2D>("RB"), Content.Load<Texture2D>("Left"), Content.Load<Texture2D>("Right"), Content.Load<Texture2D>("Lock"), Content.Load<Texture2D>("Leave")};

            // Uses font2, as do both dialog objects below.
            MENUbattlegrounds = new BattlegroundsMenu(playerbattleTextures, Content.Load<SpriteFont>("font2"), soundBank);

            //CHARACTERTALK


            MENUcharacterTalk = new CharacterTalk(Content.Load<Texture2D>("Characters"), Content.Load<Texture2D>("Dialog"), Content.Load<SpriteFont>("font2"), Content.Load<Texture2D>("battleBoardBackground"));
            // Built the same way as MENUcharacterTalk but kept as a separate object, so both can
            // hold different lines at the same time.
            MENUafterBattleCharacterTalk = new CharacterTalk(Content.Load<Texture2D>("Characters"), Content.Load<Texture2D>("Dialog"), Content.Load<SpriteFont>("font2"), Content.Load<Texture2D>("battleBoardBackground"));

            //MENUS

            mainMenu = new MainMenu(Content.Load<Texture2D>("MainMenuBG"), Content.Load<Texture2D>("MainMenu"), Content.Load<Texture2D>("ShopMenu"), Content.Load<Texture2D>("RightArrow"), Content.Load<Texture2D>("LeftArrow"), Content.Load<Texture2D>("black"), Content.Load<Song>("Horizons Ahead"), Content.Load<Song>("Una in Black"), soundBank);



            // The editor's words, boxes, arrow and three error textures; the editor picks among
            // the errors when setError is called.
            Texture2D[] deckEditor = { Content.Load<Texture2D>("DeckEditor"), Content.Load<Texture2D>("WordDeck"), Content.Load<Texture2D>("WordSwitchBox"), Content.Load<Texture2D>("WordTileBox"), Content.Load<Texture2D>("WordBox"), Content.Load<Texture2D>("WordSwitchDeck"), Content.Load<Texture2D>("WordTileDeck"), Content.Load<Texture2D>("SelectedDeckEditor"), Content.Load<Texture2D>("LeftArrow"), Content.Load<Texture2D>("Error1"), Content.Load<Texture2D>("Error2"), Content.Load<Texture2D>("Error3") };

            // font3 is shared by the deck editor and all three shop screens.
            MENUdeckEditor = new DeckEditor(deckEditor, Content.Load<SpriteFont>("font3"), soundBank);

            // Sell screen textures, reusing deck editor pieces plus its own sell label.
            Texture2D[] shopSellTiles = { Content.Load<Texture2D>("DeckEditor"), Content.Load<Texture2D>("WordBox"), Content.Load<Texture2D>("SelectedDeckEditor"), Content.Load<Texture2D>("LeftArrow"), Content.Load<Texture2D>("WordSellTile") };

            shopSell = new ShopSell(shopSellTiles, Content.Load<SpriteFont>("font3"), soundBank);

            // Buy screen textures, including an error texture the booster shop also uses.
            Texture2D[] shopBuyText = { Content.Load<Texture2D>("ShopTile"), Content.Load<Texture2D>("ShopTileSelect"), Content.Load<Texture2D>("ShopTileCostMenu"), Content.Load<Texture2D>("RightArrow"), Content.Load<Texture2D>("LeftArrow"), Content.Load<Texture2D>("Error4") };


            // The shop screen only shows tiles; shopTileList decides which ones through SetTiles
            // calls in the menu and sell handlers.
            shopTileBuy = new ShopTileBuy(shopBuyText, Content.Load<SpriteFont>("font3"), soundBank);
            // Built on the shared tileList, so shop tiles are the same tile objects used
            // elsewhere.
            shopTileList = new ShopTileList(tileList);

            // Booster shop textures, including the tiles-gained panel and a sale marker.
            Texture2D[] shopBoosterPack = { Content.Load<Texture2D>("ShopPack"), Content.Load<Texture2D>("SelectBuyBooster"), Content.Load<Texture2D>("RightArrow"), Content.Load<Texture2D>("LeftArrow"), Content.Load<Texture2D>("Error4"), Content.Load<Texture2D>("TilesGained"), Content.Load<Texture2D>("Sale") };

            shopBooster = new ShopBooster(shopBoosterPack, Content.Load<SpriteFont>("font3"), soundBank);
            // Shares tileList, so pack contents come from the same tile set.
            boosterPacks = new BoosterPacks(tileList);

            // Digit textures 0 to 9 plus the A button texture, used by the tutorial overlay.
            Texture2D[] numbers = { Content.Load<Texture2D>("0"), Content.Load<Texture2D>("1"), Content.Load<Texture2D>("2"), Content.Load<Texture2D>("3"), Content.Load<Texture2D>("4"), Content.Load<Texture2D>("5"), Content.Load<Texture2D>("6"), Content.Load<Texture2D>("7"), Content.Load<Texture2D>("8"), Content.Load<Texture2D>("9"), Content.Load<Texture2D>("A") };

            tutorialBattle = new TutorialBattle(numbers, soundBank);


            //TITLE SCREEN

            titleTex = Content.Load<Texture2D>("TitleScreen");
            // The title cursor reuses the arrow textures of the main menu.
            titleIcon = new MainMenuIcon(Content.Load<Texture2D>("RightArrow"), Content.Load<Texture2D>("LeftArrow"));

            chooseDeckTex = Content.Load<Texture2D>("ChooseDeck");
            // The starter deck cursor draws with the battlegrounds icon texture.
            chooseDeckIcon = new BattlegroundsMenuIcon(Content.Load<Texture2D>("IconUp"));

            introTex = Content.Load<Texture2D>("Intro");
            aFlashTex = Content.Load<Texture2D>("A");
            noDataTex = Content.Load<Texture2D>("NoSave");
            savedTex = Content.Load<Texture2D>("SaveComplete");
            // Shown instead of loading when the load entry is picked under simulated trial mode.
            trialSaveTex = Content.Load<Texture2D>("TrialSave");

            creditsTex = Content.Load<Texture2D>("Credits");

            // Purchase hint drawn in trial mode; its rectangle is fixed in Draw.
            purchaseTex = Content.Load<Texture2D>("Purchase");

            //Logo Stuff

            Texture2D[] velvaniaLetters = { Content.Load<Texture2D>("Velvania//R"), Content.Load<Texture2D>("Velvania//i"), Content.Load<Texture2D>("Velvania//c"), Content.Load<Texture2D>("Velvania//o"), Content.Load<Texture2D>("Velvania//l"), Content.Load<Texture2D>("Velvania//a"), Content.Load<Texture2D>("Velvania//V"), Content.Load<Texture2D>("Velvania//G"), Content.Load<Texture2D>("Velvania//Swirl"), Content.Load<Texture2D>("blank") };

            // The logo plays first. Until logo.IntroOver() is true, Update only advances the logo
            // and Draw shows it on top of everything.
            logo = new VelvaniaVGLogo(velvaniaLetters, soundBank);



            //MUSIC
            player = new Player();

            // Repeat and volume stay set for every song started later through MediaPlayer.Play.
            MediaPlayer.IsRepeating = true;
            MediaPlayer.Volume = 0.25f;
            // The opening song plays under the logo, title screen, deck choice and intro, until a
            // load or the end of the intro switches songs.
            MediaPlayer.Play(Content.Load<Song>("Wasted"));

        }
        #endregion
        /// <summary>
        /// Nothing is unloaded here; assets loaded through Content are left to the content manager.
        /// </summary>
        protected override void UnloadContent()
        {
            //Unload any non ContentManager content here
        }

        /// <summary>
        /// Each frame, input goes to at most one screen, picked by the first true test in the chain
        /// below, with ControlsBuy added during trial mode. Battles advance here, and their results
        /// are written into the player.
        /// </summary>
        protected override void Update(GameTime gameTime)
        {

            // XACT needs this call every frame for cues to play and be cleaned up.
            audioEngine.Update();

            //Called upon after the intro screen

            if (logo.IntroOver())
            {
                // Credits take over Update completely, so no menu gets input while they scroll.
                if (!credits)
                {
                    // Runs before the screen handler for the frame, using its own prevPad3, so Y
                    // opens the marketplace without taking presses away from the menus.
                    if (Guide.IsTrialMode && (battleGroundsMenu || mainMenu.isOpen()))
                        ControlsBuy();
                    if (titleScreen)
                    {
                        // Handles input or fading first. The checks below then act on any
                        // buttonPressed it set, once the storage device is ready.
                        TitleScreenControls();
                        //LOADING DATA
                        if (titleScreenNum == 1 && saveDevice != null && saveDevice.IsReady && buttonPressed)
                        {
                            // Blocks until the device is idle, then fills the player from the file
                            // or sets DATANOTFOUND.
                            LoadData();

                            if (!DATANOTFOUND)
                            {
                                // Moving fadeOut off 255 starts the title fade in
                                // TitleScreenControls. Clearing chooseDeck and intro skips
                                // straight to the menus after a successful load.
                                fadeOut -= 5;
                                chooseDeck = false;
                                intro = false;
                                MediaPlayer.Play(Content.Load<Song>("Horizons Ahead"));

                            }
                            else
                            {
                                // On a missing or unreadable save, the title screen stays and
                                // shows noDataTex. The player keeps whatever fields were assigned
                                // before the failure.
                                soundBank.PlayCue("error");
                            }
                            // Cleared in both cases, so a failed load needs a new A press to try
                            // again.
                            buttonPressed = false;

                        }
                            //FIRST TIME PLAYING
                        else if (titleScreenNum == 0 && saveDevice != null && saveDevice.IsReady && buttonPressed)
                        {

                            // A new game starts the same fade but leaves chooseDeck true, so the
                            // starter deck screen follows the title.
                            fadeOut -= 5;
                            chooseDeck = true;

                            // Cleared so the fade is started once per press.
                            buttonPressed = false;


                        }

                    }
                    else if (chooseDeck)
                        ChooseDeckControls();
                    else if (intro)
                        IntroControls();
                    else if (mainMenu.isBusy())
                    {
                        // The main menu controls are reached only while it is busy and
                        // canControl() returns false.
                        if (!mainMenu.canControl())
                            ControlsMainMenu();
                    }
                    else if (tutorialBattle.isBusy())
                    {
                        // The tutorial comes before the deck editor, shops and battle in this
                        // chain, so while it is busy nothing else gets input.
                        ControlsTutorial();
                    }
                    else if (MENUdeckEditor.isBusy())
                    {
                        // The deck editor, the two shops and the sell screen each take input only
                        // while busy, and at most one of them runs per frame because of the
                        // else-if chain.
                        ControlsDeckEditor();
                    }
                    else if (shopBooster.isBusy())
                    {
                        ControlsBuyBooster();
                    }
                    else if (shopSell.isBusy())
                    {
                        ControlsShopSell();
                    }
                    else if (shopTileBuy.isBusy())
                    {
                        ControlsShopTileBuy();
                    }
                    else if (MENUcharacterTalk.isBusy())
                    {
                        // The pre-battle dialog is tested before inBattle, so the battle does not
                        // update while the dialog is up. Presses count only once its text is being
                        // read.
                        if (MENUcharacterTalk.isReading())
                            ControlsDialog();
                    }
                    else if (inBattle)
                    {
                        // Advances the battle one step. It is called only when no earlier screen
                        // in the chain is busy.
                        battle.Update();

                        // Handles the end once: inBattle goes false right away, so this block does
                        // not run again for the same battle.
                        if (battle.EndBattle())
                        {
                            // Removes the pre-battle dialog before the after-battle dialog is
                            // shown.
                            MENUcharacterTalk.Kill();
                            inBattle = false;
                            // A win needs Lose() false and Won() true; every other combination,
                            // including both false, counts as a loss.
                            if (!battle.Lose() && battle.Won())
                            {
                                //Player Won!!!
                                player.getWins[MENUbattlegrounds.menuBattlegroundsNum()]++;

                                // The reward tile goes into the player's box, not the deck.
                                player.BoxCards.Add(battle.getRewards().GetTile());
                                player.Gold += battle.getRewards().GetGold();

                                // Each win cuts that opponent's future gold to 75 percent,
                                // truncated, then raises it to the next multiple of 5, with a
                                // floor of 20. For example, 30 becomes 22, then 25; 100 becomes 75
                                // and stays; 20 becomes 15 and is raised back to 20.
                                player.EnemyGold[MENUbattlegrounds.menuBattlegroundsNum()] = (int)(player.EnemyGold[MENUbattlegrounds.menuBattlegroundsNum()] * .75f);
                                while (player.EnemyGold[MENUbattlegrounds.menuBattlegroundsNum()] % 5 != 0)
                                    player.EnemyGold[MENUbattlegrounds.menuBattlegroundsNum()]++;
                                if (player.EnemyGold[MENUbattlegrounds.menuBattlegroundsNum()] < 20)
                                    player.EnemyGold[MENUbattlegrounds.menuBattlegroundsNum()] = 20;



                                // The after-battle dialog shows the win line set when this battle
                                // started.
                                MENUafterBattleCharacterTalk.ShowWon();
                            }
                            else
                            {
                                //Player Lost...
                                player.getLosses[MENUbattlegrounds.menuBattlegroundsNum()]++;
                                // A loss only adds to that slot's loss count; gold and the box are
                                // left unchanged.
                                MENUafterBattleCharacterTalk.ShowLost();
                            }

                            //NEW DAY!
                            player.changeDay();
                            // Every finished battle, won or lost, moves the player and the booster
                            // packs to a new day.
                            boosterPacks.NewDay();
                            // Refreshes the menu's record and gold display for the slot just
                            // fought.
                            MENUbattlegrounds.setWinsLosses(player.getWins[MENUbattlegrounds.menuBattlegroundsNum()], player.getLosses[MENUbattlegrounds.menuBattlegroundsNum()], player.Gold);
                        }
                    }
                    else if (MENUafterBattleCharacterTalk.isBusy())
                    {


                        // Presses count only once the after-battle text is being read; that
                        // handler may also start the credits.
                        if (MENUafterBattleCharacterTalk.isReading())
                            ControlsDialogAfterBattle();


                    }
                    else if (battleGroundsMenu)
                        ControlsBattlegroundsMenu();
                }
                else
                    Credits();
            }
            else
                logo.Update();

            // Lets the registered components, the gamer services and any save device, run their
            // own per-frame update.
            base.Update(gameTime);
        }

        //Called when the game is beaten!
        public void Credits()
        {
            // Moves the credits up 2 pixels per Update. With a texture 1000 pixels tall, y goes
            // from 480 to below -1000 after 741 frames.
            creditsPos.Y -= 2;
            if (creditsPos.Y < -creditsTex.Height)
            {
                // When the texture has fully left the top, control returns to the normal chain and
                // the menu song starts again.
                credits = false;
                MediaPlayer.Play(Content.Load<Song>("Una in Black"));
            }
        }

        //Checks whether the signed in gamer may buy content
        private bool CanPurchaseContent(PlayerIndex player)
        {
            // The indexer by PlayerIndex yields null when no gamer is signed in on that
            // controller, which the null test covers.
            SignedInGamer gamer = Gamer.SignedInGamers[player];
            // Buying needs both a signed-in gamer and that profile's purchase privilege.
            return gamer != null && gamer.Privileges.AllowPurchaseContent;
        }

        //Used when in the trial version and a marketplace option needs to be pressed
        public void ControlsBuy()
        {
            // Reads only the controller in index, so other pads cannot open the marketplace once
            // the game has started.
            GamePadState pad = GamePad.GetState(index);

            // Fires on the frame Y goes down, compared with prevPad3, not the shared prevPad.
            if (pad.IsButtonDown(Buttons.Y) && prevPad3.IsButtonUp(Buttons.Y))
            {
                // Skipped while the Guide is already on screen, since a second Guide call then
                // would not open.
                if (!Guide.IsVisible)
                {
                    if (CanPurchaseContent(index))
                    {
                        try
                        {
                            // Opening the marketplace can throw, and the catch only writes the
                            // message to debug output, so a failed attempt does not stop the game.
                            Guide.ShowMarketplace(index);
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine("Purchase fail: " + ex.Message);
                        }
                    }
                    else
                    {
                        // When buying is not allowed, a sign-in prompt appears only if nobody is
                        // signed in. A signed-in profile without the purchase privilege gets no
                        // prompt.
                        if (Gamer.SignedInGamers[index] == null)
                        {
                            // Shows a single sign-in pane that accepts online profiles only.
                            Guide.ShowSignIn(1, true);
                        }
                    }
                }
            }

            // Stored every call so the next frame can detect a new press.
            prevPad3 = pad;
        }

        //Controls for the tutorial battle
        public void ControlsTutorial()
        {
            // A, W, A button, right shoulder and right trigger all advance the tutorial. Q and the
            // left shoulder or trigger go the other way.
            KeyboardState key = Keyboard.GetState();
            GamePadState pad = GamePad.GetState(index);

            if (key.IsKeyDown(Keys.A) && prevKey.IsKeyUp(Keys.A) || key.IsKeyDown(Keys.W) && prevKey.IsKeyUp(Keys.W) || pad.IsButtonDown(Buttons.A) && prevPad.IsButtonUp(Buttons.A) || pad.IsButtonDown(Buttons.RightShoulder) && prevPad.IsButtonUp(Buttons.RightShoulder) || pad.IsButtonDown(Buttons.RightTrigger) && prevPad.IsButtonUp(Buttons.RightTrigger))
            {
                // Only one action per frame, because the left-side checks are in the else branch.
                tutorialBattle.PressedA();
            }
            else if (key.IsKeyDown(Keys.Q) && prevKey.IsKeyUp(Keys.Q) || pad.IsButtonDown(Buttons.LeftShoulder) && prevPad.IsButtonUp(Buttons.LeftShoulder) || pad.IsButtonDown(Buttons.LeftTrigger) && prevPad.IsButtonUp(Buttons.LeftTrigger))
            {
                tutorialBattle.PressedLeftBumper();
            }


            // Stored even when nothing matched, which keeps edge detection correct for the next
            // handler.
            prevKey = key;
            prevPad = pad;
        }

        //Battleground controls (main battleground select)
        public void ControlsBattlegroundsMenu()
        {
            // B returns to the main menu, A starts a fight with the selected opponent, and the
            // arrows, shoulders and triggers move the selection. All of it is ignored while the
            // menu itself reports busy.
            KeyboardState key = Keyboard.GetState();
            GamePadState pad = GamePad.GetState(index);

            // While the battlegrounds menu is busy, presses are ignored, but previous states are
            // still stored at the end.
            if (!MENUbattlegrounds.isBusy())
            {
                //Back to other menu
                if (key.IsKeyDown(Keys.B) && prevKey.IsKeyUp(Keys.B) || pad.IsButtonDown(Buttons.B) && prevPad.IsButtonUp(Buttons.B))
                {
                    // Show(true) brings back the main menu; clearing battleGroundsMenu hands input
                    // back to it in Update.
                    mainMenu.Show(true);
                    battleGroundsMenu = false;
                    soundBank.PlayCue("back");
                }
                    //Enter battle
                else if (key.IsKeyDown(Keys.A) && prevKey.IsKeyUp(Keys.A) || pad.IsButtonDown(Buttons.A) && prevPad.IsButtonUp(Buttons.A))
                {
                    soundBank.PlayCue("enter");
                    // The selected slot indexes the enemy and the player's per-enemy gold, wins
                    // and losses, all of which must agree.
                    int num = MENUbattlegrounds.menuBattlegroundsNum();
                    var enemy = enemyList.getEnemies()[num];
                    // The battle gets the player's deck, the enemy's deck, the gold this enemy
                    // currently pays, the AI level and the song.
                    battle.StartNewBattle(player.getDeck, enemy.GetDeck(), player.EnemyGold[num], enemy.GetAILevel(), enemy.getSong());
                    // Overrides the default background given at construction with this opponent's
                    // arena.
                    battle.SetBackground(enemy.GetArenaTex());
                    // The pre-battle line picked below is the first-meeting line when no games
                    // were played, a no-win line when there are only losses, and a random line
                    // otherwise. The after-battle win line stays the first-win line until the
                    // first win.
                    inBattle = true;
                    //Method for the start dialog
                    if (player.getWins[num] + player.getLosses[num] == 0)
                        MENUcharacterTalk.Show(enemy.GetDialogs().GetRect(), enemy.GetDialogs().getFirstStart());
                    else if (player.getWins[num] == 0 && player.getLosses[num] != 0)
                        MENUcharacterTalk.Show(enemy.GetDialogs().GetRect(), enemy.GetDialogs().getStartNoWin());
                    else
                        MENUcharacterTalk.Show(enemy.GetDialogs().GetRect(), enemy.GetDialogs().getRandomStart());

                    //Set dialogs for the aftermath
                    if (player.getWins[num] == 0)
                        MENUafterBattleCharacterTalk.SetDialogs(enemy.GetDialogs().getFirstWon(), enemy.GetDialogs().getRandomLose(), enemy.GetDialogs().GetRect());
                    else
                        MENUafterBattleCharacterTalk.SetDialogs(enemy.GetDialogs().getRandomWin(), enemy.GetDialogs().getRandomLose(), enemy.GetDialogs().GetRect());
                }

                    //Move selected right, left, up, down
                else if (key.IsKeyDown(Keys.Right) && prevKey.IsKeyUp(Keys.Right) || pad.IsButtonDown(Buttons.DPadRight) && prevPad.IsButtonUp(Buttons.DPadRight) || pad.IsButtonDown(Buttons.LeftThumbstickRight) && prevPad.IsButtonUp(Buttons.LeftThumbstickRight))
                {
                    // Moves the selection by one step right and passes the win counts, which the
                    // menu receives with every move; left uses -1, and the shoulder buttons use 3
                    // and -3.
                    MENUbattlegrounds.Update(1, player.getWins);
                    // Refreshes the displayed record and gold for the newly selected slot after
                    // every move.
                    MENUbattlegrounds.setWinsLosses(player.getWins[MENUbattlegrounds.menuBattlegroundsNum()], player.getLosses[MENUbattlegrounds.menuBattlegroundsNum()], player.Gold);
                }
                else if (key.IsKeyDown(Keys.Left) && prevKey.IsKeyUp(Keys.Left) || pad.IsButtonDown(Buttons.DPadLeft) && prevPad.IsButtonUp(Buttons.DPadLeft) || pad.IsButtonDown(Buttons.LeftThumbstickLeft) && prevPad.IsButtonUp(Buttons.LeftThumbstickLeft))
                {
                    MENUbattlegrounds.Update(-1, player.getWins);
                    MENUbattlegrounds.setWinsLosses(player.getWins[MENUbattlegrounds.menuBattlegroundsNum()], player.getLosses[MENUbattlegrounds.menuBattlegroundsNum()], player.Gold);
                }
                else if (key.IsKeyDown(Keys.W) && prevKey.IsKeyUp(Keys.W) || pad.IsButtonDown(Buttons.RightShoulder) && prevPad.IsButtonUp(Buttons.RightShoulder) || pad.IsButtonDown(Buttons.RightTrigger) && prevPad.IsButtonUp(Buttons.RightTrigger))
                {
                    // Shoulder or trigger presses move the selection by 3, unlike the arrow keys,
                    // which move by 1.
                    MENUbattlegrounds.Update(3, player.getWins);
                    MENUbattlegrounds.setWinsLosses(player.getWins[MENUbattlegrounds.menuBattlegroundsNum()], player.getLosses[MENUbattlegrounds.menuBattlegroundsNum()], player.Gold);
                }
                else if (key.IsKeyDown(Keys.Q) && prevKey.IsKeyUp(Keys.Q) || pad.IsButtonDown(Buttons.LeftShoulder) && prevPad.IsButtonUp(Buttons.LeftShoulder) || pad.IsButtonDown(Buttons.LeftTrigger) && prevPad.IsButtonUp(Buttons.LeftTrigger))
                {
                    MENUbattlegrounds.Update(-3, player.getWins);
                    MENUbattlegrounds.setWinsLosses(player.getWins[MENUbattlegrounds.menuBattlegroundsNum()], player.getLosses[MENUbattlegrounds.menuBattlegroundsNum()], player.Gold);

                }

            }
            // Stored on every call, even while the menu is busy, so a button held through a busy
            // period does not fire when it ends.
            prevKey = key;
            prevPad = pad;

        }

        //Controls for the dialog after the battle
        public void ControlsDialogAfterBattle()
        {
            // Either A or B closes the after-battle dialog.
            KeyboardState key = Keyboard.GetState();
            GamePadState pad = GamePad.GetState(index);

            if (key.IsKeyDown(Keys.A) && prevKey.IsKeyUp(Keys.A) || pad.IsButtonDown(Buttons.A) && prevPad.IsButtonUp(Buttons.A) || pad.IsButtonDown(Buttons.B) && prevPad.IsButtonUp(Buttons.B))
            {
                // Hides and ends the after-battle dialog, so Update stops routing input here.
                MENUafterBattleCharacterTalk.HideKill();
                soundBank.PlayCue("select");
                //If win game!
                if (player.getWins[18] == 1 && !player.WonGame)
                {
                    player.WonGame = true;

                    credits = true;
                    // Plays the credits song; Credits switches back to the menu song when the
                    // scroll finishes.
                    MediaPlayer.Play(Content.Load<Song>("Oolong Kong"));
                }

            }

            prevKey = key;
            prevPad = pad;
        }

        //Controls for dialog
        public void ControlsDialog()
        {
            KeyboardState key = Keyboard.GetState();
            GamePadState pad = GamePad.GetState(index);

            if (key.IsKeyDown(Keys.A) && prevKey.IsKeyUp(Keys.A) || pad.IsButtonDown(Buttons.A) && prevPad.IsButtonUp(Buttons.A) || pad.IsButtonDown(Buttons.B) && prevPad.IsButtonUp(Buttons.B))
            {
                // Hiding the pre-battle dialog lets the battle draw and update from the next
                // frame.
                MENUcharacterTalk.Hide();
                soundBank.PlayCue("select");
            }

            prevKey = key;
            prevPad = pad;
        }

        //Main Menu Controls
        public void ControlsMainMenu()
        {
            KeyboardState key = Keyboard.GetState();
            GamePadState pad = GamePad.GetState(index);

            // A save confirmation blocks all other main menu input until A dismisses it.
            if (SaveComplete)
            {
                if (key.IsKeyDown(Keys.A) && prevKey.IsKeyUp(Keys.A) || pad.IsButtonDown(Buttons.A) && prevPad.IsButtonUp(Buttons.A))
                {
                    SaveComplete = false;
                }
            }
            else
            {
                // The menu is in either shop mode or main mode, and each mode maps the same getNum
                // values to different actions.
                if (mainMenu.InShop())
                {
                    if (key.IsKeyDown(Keys.A) && prevKey.IsKeyUp(Keys.A) || pad.IsButtonDown(Buttons.A) && prevPad.IsButtonUp(Buttons.A))
                    {
                        //If enter buy
                        if (mainMenu.getNum() == 0)
                        {
                            shopTileBuy.Open(player);
                            shopBooster.Close();
                            shopSell.Close();
                            // Hide(false) hides the menu without switching to battleground mode,
                            // so the open shop gets input.
                            mainMenu.Hide(false);

                            //NEW SHOP EACH DAY!
                            if (player.ShopDay == 0)
                                shopTileBuy.SetTiles(shopTileList.GetTiles1());
                            else if (player.ShopDay == 1)
                                shopTileBuy.SetTiles(shopTileList.GetTiles2());
                            else
                                shopTileBuy.SetTiles(shopTileList.GetTiles3());



                        }
                            //If enter booster
                        else if (mainMenu.getNum() == 1)
                        {
                            // The booster shop gets both the player and the shared booster packs.
                            shopBooster.Open(player, boosterPacks);
                            shopTileBuy.Close();
                            shopSell.Close();
                            mainMenu.Hide(false);
                        }
                            //If enter sell
                        else if (mainMenu.getNum() == 2)
                        {
                            shopSell.Open(player);
                            shopTileBuy.Close();
                            shopBooster.Close();
                            mainMenu.Hide(false);
                        }
                            //If enter back
                        else if (mainMenu.getNum() == 3)
                        {
                            // Entry 3 and the B button both return to the main entries and close
                            // every shop screen.
                            mainMenu.ShowMain();
                            shopSell.Close();
                            shopBooster.Close();
                            shopTileBuy.Close();
                            soundBank.PlayCue("back");
                        }


                    }
                    else if (key.IsKeyDown(Keys.B) && prevKey.IsKeyUp(Keys.B) || pad.IsButtonDown(Buttons.B) && prevPad.IsButtonUp(Buttons.B))
                    {
                        soundBank.PlayCue("back");
                        mainMenu.ShowMain();
                        shopSell.Close();
                        shopBooster.Close();
                        shopTileBuy.Close();
                    }
                    else if (key.IsKeyDown(Keys.Up) && prevKey.IsKeyUp(Keys.Up) || pad.IsButtonDown(Buttons.DPadUp) && prevPad.IsButtonUp(Buttons.DPadUp) || pad.IsButtonDown(Buttons.LeftThumbstickUp) && prevPad.IsButtonUp(Buttons.LeftThumbstickUp))
                    {
                        // Up moves the cursor by -1 and down by +1; limits are kept by the menu.
                        mainMenu.setIcon(-1);
                    }
                    else if (key.IsKeyDown(Keys.Down) && prevKey.IsKeyUp(Keys.Down) || pad.IsButtonDown(Buttons.DPadDown) && prevPad.IsButtonUp(Buttons.DPadDown) || pad.IsButtonDown(Buttons.LeftThumbstickDown) && prevPad.IsButtonUp(Buttons.LeftThumbstickDown))
                    {
                        mainMenu.setIcon(1);
                    }
                }
                else if (mainMenu.InMainMenu())
                {
                    if (key.IsKeyDown(Keys.A) && prevKey.IsKeyUp(Keys.A) || pad.IsButtonDown(Buttons.A) && prevPad.IsButtonUp(Buttons.A))
                    {
                        //If enter BATTLEGROUNDS
                        if (mainMenu.getNum() == 0)
                        {
                            soundBank.PlayCue("select");
                            mainMenu.Hide(true);
                            battleGroundsMenu = true;
                            MENUdeckEditor.Close();
                            int num = MENUbattlegrounds.menuBattlegroundsNum();
                            MENUbattlegrounds.setWinsLosses(player.getWins[num], player.getLosses[num], player.Gold);

                            // The first entry after a new game also opens the tutorial. The flag
                            // is cleared at once, so it shows only once per save, and SAVE stores
                            // it.
                            if (player.TutorialBattle)
                            {
                                player.TutorialBattle = false;
                                tutorialBattle.Open();
                            }
                        }
                         //If enter DECK EDITOR
                        else if (mainMenu.getNum() == 1)
                        {
                            soundBank.PlayCue("select");
                            // The editor receives the player; it is read back with getPlayer when
                            // the editor closes.
                            MENUdeckEditor.Open(player);
                            mainMenu.Hide(false);

                        }
                            //If Get Shop
                        else if (mainMenu.getNum() == 2)
                        {
                            soundBank.PlayCue("select");
                            // Switches the menu to its shop entries, as in the branch above.
                            mainMenu.ShowShop();
                            MENUdeckEditor.Close();
                        }
                            //If SAVE
                        else if (mainMenu.getNum() == 3)
                        {
                            // SAVE blocks the game thread until the device is idle, so the cue
                            // plays only after the save has finished.
                            SAVE();
                            soundBank.PlayCue("save");
                        }
                            //If QUIT
                        else if (mainMenu.getNum() == 4)
                            Exit();



                    }
                    else if (key.IsKeyDown(Keys.Up) && prevKey.IsKeyUp(Keys.Up) || pad.IsButtonDown(Buttons.DPadUp) && prevPad.IsButtonUp(Buttons.DPadUp) || pad.IsButtonDown(Buttons.LeftThumbstickUp) && prevPad.IsButtonUp(Buttons.LeftThumbstickUp))
                    {
                        mainMenu.setIcon(-1);
                    }
                    else if (key.IsKeyDown(Keys.Down) && prevKey.IsKeyUp(Keys.Down) || pad.IsButtonDown(Buttons.DPadDown) && prevPad.IsButtonUp(Buttons.DPadDown) || pad.IsButtonDown(Buttons.LeftThumbstickDown) && prevPad.IsButtonUp(Buttons.LeftThumbstickDown))
                    {
                        mainMenu.setIcon(1);
                    }

                }
            }
            prevKey = key;
            prevPad = pad;
        }

        //Controls for the Deck Editor Screen
        public void ControlsDeckEditor()
        {
            KeyboardState key = Keyboard.GetState();
            GamePadState pad = GamePad.GetState(index);

            // While the editor shows an error, only A counts, and it clears the error.
            if (MENUdeckEditor.hasError())
            {
                if (key.IsKeyDown(Keys.A) && prevKey.IsKeyUp(Keys.A) || pad.IsButtonDown(Buttons.A) && prevPad.IsButtonUp(Buttons.A))
                {
                    MENUdeckEditor.removeError();
                }
            }
            else
            {

                //Press A
                if (key.IsKeyDown(Keys.A) && prevKey.IsKeyUp(Keys.A) || pad.IsButtonDown(Buttons.A) && prevPad.IsButtonUp(Buttons.A))
                {
                    // A goes to the editor's PressedX; the editor's own action names differ from
                    // the buttons.
                    MENUdeckEditor.PressedX();

                }
                    //Press B
                else if (key.IsKeyDown(Keys.B) && prevKey.IsKeyUp(Keys.B) || pad.IsButtonDown(Buttons.B) && prevPad.IsButtonUp(Buttons.B))
                {
                    // The editor decides when it may close. If it refuses, error 1 is shown and
                    // the player is not read back.
                    if (MENUdeckEditor.canClose())
                    {
                        // The edited player replaces the shared one; until then, changes exist
                        // only inside the editor.
                        player = MENUdeckEditor.getPlayer();
                        mainMenu.Show(false);
                        soundBank.PlayCue("back");
                    }
                    else
                        MENUdeckEditor.setError(1);
                }
                else if (key.IsKeyDown(Keys.Y) && prevKey.IsKeyUp(Keys.Y) || pad.IsButtonDown(Buttons.Y) && prevPad.IsButtonUp(Buttons.Y))
                {
                    // Y toggles the editor between its lists through Switch.
                    MENUdeckEditor.Switch();
                }
                    //Move UP
                else if (key.IsKeyDown(Keys.Up) && prevKey.IsKeyUp(Keys.Up) || pad.IsButtonDown(Buttons.DPadUp) && prevPad.IsButtonUp(Buttons.DPadUp) || pad.IsButtonDown(Buttons.LeftThumbstickUp) && prevPad.IsButtonUp(Buttons.LeftThumbstickUp))
                {
                    // Up and down move the cursor by -1 and +1; the shoulder buttons move it by +2
                    // and -2.
                    MENUdeckEditor.setIcon(-1);
                }
                    //Move DOWN
                else if (key.IsKeyDown(Keys.Down) && prevKey.IsKeyUp(Keys.Down) || pad.IsButtonDown(Buttons.DPadDown) && prevPad.IsButtonUp(Buttons.DPadDown) || pad.IsButtonDown(Buttons.LeftThumbstickDown) && prevPad.IsButtonUp(Buttons.LeftThumbstickDown))
                {
                    MENUdeckEditor.setIcon(1);
                }
                    //Move RIGHT
                else if (key.IsKeyDown(Keys.W) && prevKey.IsKeyUp(Keys.W) || pad.IsButtonDown(Buttons.RightShoulder) && prevPad.IsButtonUp(Buttons.RightShoulder) || pad.IsButtonDown(Buttons.RightTrigger) && prevPad.IsButtonUp(Buttons.RightTrigger))
                {
                    MENUdeckEditor.setIcon(2);

                }
                    //Move LEFT
                else if (key.IsKeyDown(Keys.Q) && prevKey.IsKeyUp(Keys.Q) || pad.IsButtonDown(Buttons.LeftShoulder) && prevPad.IsButtonUp(Buttons.LeftShoulder) || pad.IsButtonDown(Buttons.LeftTrigger) && prevPad.IsButtonUp(Buttons.LeftTrigger))
                {
                    MENUdeckEditor.setIcon(-2);
                }

            }
            prevKey = key;
            prevPad = pad;

        }

        //Controls for the tile list Seller
        public void ControlsShopSell()
        {
            KeyboardState key = Keyboard.GetState();
            GamePadState pad = GamePad.GetState(index);

            //Press X
            if (key.IsKeyDown(Keys.X) && prevKey.IsKeyUp(Keys.X) || pad.IsButtonDown(Buttons.X) && prevPad.IsButtonUp(Buttons.X))
            {
                // After selling, the tile shop stock is reset to the set for the current ShopDay.
                shopSell.PressedX();

                if (player.ShopDay == 0)
                    shopTileBuy.SetTiles(shopTileList.GetTiles1());
                else if (player.ShopDay == 1)
                    shopTileBuy.SetTiles(shopTileList.GetTiles2());
                else
                    shopTileBuy.SetTiles(shopTileList.GetTiles3());
            }
                //Press B
            else if (key.IsKeyDown(Keys.B) && prevKey.IsKeyUp(Keys.B) || pad.IsButtonDown(Buttons.B) && prevPad.IsButtonUp(Buttons.B))
            {
                // The sell screen's player replaces the shared one, carrying any gold and box
                // changes.
                player = shopSell.getPlayer();
                mainMenu.Show(false);
                soundBank.PlayCue("back");
            }
                //UP
            else if (key.IsKeyDown(Keys.Up) && prevKey.IsKeyUp(Keys.Up) || pad.IsButtonDown(Buttons.DPadUp) && prevPad.IsButtonUp(Buttons.DPadUp) || pad.IsButtonDown(Buttons.LeftThumbstickUp) && prevPad.IsButtonUp(Buttons.LeftThumbstickUp))
            {
                // Up and down move by 1; right and left shoulders move by 2.
                shopSell.setIcon(-1);
            }
                //DOWN
            else if (key.IsKeyDown(Keys.Down) && prevKey.IsKeyUp(Keys.Down) || pad.IsButtonDown(Buttons.DPadDown) && prevPad.IsButtonUp(Buttons.DPadDown) || pad.IsButtonDown(Buttons.LeftThumbstickDown) && prevPad.IsButtonUp(Buttons.LeftThumbstickDown))
            {
                shopSell.setIcon(1);
            }
                //RIGHT
            else if (key.IsKeyDown(Keys.W) && prevKey.IsKeyUp(Keys.W) || pad.IsButtonDown(Buttons.RightShoulder) && prevPad.IsButtonUp(Buttons.RightShoulder) || pad.IsButtonDown(Buttons.RightTrigger) && prevPad.IsButtonUp(Buttons.RightTrigger))
            {
                shopSell.setIcon(2);

            }
                //LEFT
            else if (key.IsKeyDown(Keys.Q) && prevKey.IsKeyUp(Keys.Q) || pad.IsButtonDown(Buttons.LeftShoulder) && prevPad.IsButtonUp(Buttons.LeftShoulder) || pad.IsButtonDown(Buttons.LeftTrigger) && prevPad.IsButtonUp(Buttons.LeftTrigger))
            {
                shopSell.setIcon(-2);
            }



            prevKey = key;
            prevPad = pad;

        }

        //Controls for the shop
        public void ControlsShopTileBuy()
        {
            KeyboardState key = Keyboard.GetState();
            GamePadState pad = GamePad.GetState(index);

            // Errors block other input until A clears them.
            if (shopTileBuy.hasError())
            {
                if (key.IsKeyDown(Keys.A) && prevKey.IsKeyUp(Keys.A) || pad.IsButtonDown(Buttons.A) && prevPad.IsButtonUp(Buttons.A))
                {
                    shopTileBuy.removeError();
                }
            }
            else
            {

                //Press X
                if (key.IsKeyDown(Keys.X) && prevKey.IsKeyUp(Keys.X) || pad.IsButtonDown(Buttons.X) && prevPad.IsButtonUp(Buttons.X))
                {
                    // X buys the highlighted tile; money checks and error setting happen inside
                    // the shop.
                    shopTileBuy.PressedX();

                }
                    //Press B
                else if (key.IsKeyDown(Keys.B) && prevKey.IsKeyUp(Keys.B) || pad.IsButtonDown(Buttons.B) && prevPad.IsButtonUp(Buttons.B))
                {
                    // The shop's player replaces the shared one when leaving.
                    player = shopTileBuy.getPlayer();
                    mainMenu.Show(false);
                    soundBank.PlayCue("back");
                }
                    //Left
                else if (key.IsKeyDown(Keys.Left) && prevKey.IsKeyUp(Keys.Left) || pad.IsButtonDown(Buttons.DPadLeft) && prevPad.IsButtonUp(Buttons.DPadLeft) || pad.IsButtonDown(Buttons.LeftThumbstickLeft) && prevPad.IsButtonUp(Buttons.LeftThumbstickLeft))
                {
                    // Left and right move by 1; down and up move by 2.
                    shopTileBuy.setIcon(-1);
                }
                    //Right
                else if (key.IsKeyDown(Keys.Right) && prevKey.IsKeyUp(Keys.Right) || pad.IsButtonDown(Buttons.DPadRight) && prevPad.IsButtonUp(Buttons.DPadRight) || pad.IsButtonDown(Buttons.LeftThumbstickRight) && prevPad.IsButtonUp(Buttons.LeftThumbstickRight))
                {
                    shopTileBuy.setIcon(1);
                }
                    //Down
                else if (key.IsKeyDown(Keys.Down) && prevKey.IsKeyUp(Keys.Down) || pad.IsButtonDown(Buttons.DPadDown) && prevPad.IsButtonUp(Buttons.DPadDown) || pad.IsButtonDown(Buttons.LeftThumbstickDown) && prevPad.IsButtonUp(Buttons.LeftThumbstickDown))
                {
                    shopTileBuy.setIcon(2);

                }
                    //Up
                else if (key.IsKeyDown(Keys.Up) && prevKey.IsKeyUp(Keys.Up) || pad.IsButtonDown(Buttons.DPadUp) && prevPad.IsButtonUp(Buttons.DPadUp) || pad.IsButtonDown(Buttons.LeftThumbstickUp) && prevPad.IsButtonUp(Buttons.LeftThumbstickUp))
                {
                    shopTileBuy.setIcon(-2);
                }
            }
            prevKey = key;
            prevPad = pad;

        }

        //Controls for the shop
        public void ControlsBuyBooster()
        {
            KeyboardState key = Keyboard.GetState();
            GamePadState pad = GamePad.GetState(index);

            // Same error handling as the tile shop: only A, to clear.
            if (shopBooster.hasError())
            {
                if (key.IsKeyDown(Keys.A) && prevKey.IsKeyUp(Keys.A) || pad.IsButtonDown(Buttons.A) && prevPad.IsButtonUp(Buttons.A))
                {
                    shopBooster.removeError();
                }
            }
            else
            {

                //Press X
                if (key.IsKeyDown(Keys.X) && prevKey.IsKeyUp(Keys.X) || pad.IsButtonDown(Buttons.X) && prevPad.IsButtonUp(Buttons.X))
                {
                    // X buys the highlighted pack.
                    shopBooster.PressedX();

                }
                    //Press B
                else if (key.IsKeyDown(Keys.B) && prevKey.IsKeyUp(Keys.B) || pad.IsButtonDown(Buttons.B) && prevPad.IsButtonUp(Buttons.B))
                {
                    // The booster shop's player, with any new tiles and reduced gold, replaces the
                    // shared one.
                    player = shopBooster.getPlayer();
                    mainMenu.Show(false);
                    soundBank.PlayCue("back");
                }
                    //Left
                else if (key.IsKeyDown(Keys.Left) && prevKey.IsKeyUp(Keys.Left) || pad.IsButtonDown(Buttons.DPadLeft) && prevPad.IsButtonUp(Buttons.DPadLeft) || pad.IsButtonDown(Buttons.LeftThumbstickLeft) && prevPad.IsButtonUp(Buttons.LeftThumbstickLeft))
                {
                    // The booster shop moves only left and right, by 1.
                    shopBooster.setIcon(-1);
                }
                    //Right
                else if (key.IsKeyDown(Keys.Right) && prevKey.IsKeyUp(Keys.Right) || pad.IsButtonDown(Buttons.DPadRight) && prevPad.IsButtonUp(Buttons.DPadRight) || pad.IsButtonDown(Buttons.LeftThumbstickRight) && prevPad.IsButtonUp(Buttons.LeftThumbstickRight))
                {
                    shopBooster.setIcon(1);
                }

            }
            prevKey = key;
            prevPad = pad;

        }

        //Title Screen Controls
        public void TitleScreenControls()
        {

            // Once a fade has started, presses are ignored and fadeOut falls 5 per call until it
            // goes below 1 and the title screen ends.
            if (fadeOut != 255)
            {
                fadeOut -= 5;
                if (fadeOut < 1)
                    titleScreen = false;

            }
            else
            {
                //Controls for title screen

                KeyboardState key = Keyboard.GetState();


                // All four controllers are read, because any of them may take over the game here.
                GamePadState[] pads = { GamePad.GetState(PlayerIndex.One), GamePad.GetState(PlayerIndex.Two), GamePad.GetState(PlayerIndex.Three), GamePad.GetState(PlayerIndex.Four) };

                for (int i = 0; i < pads.Length; i++)
                {

                    //Press Y
                    if (pads[i].IsButtonDown(Buttons.Y) && prevpad[i].IsButtonUp(Buttons.Y))
                    {
                        // The loop counter maps to a PlayerIndex; the same mapping is used for the
                        // A press below.
                        if (i == 0)
                            index = PlayerIndex.One;
                        else if (i == 1)
                            index = PlayerIndex.Two;
                        else if (i == 2)
                            index = PlayerIndex.Three;
                        else
                            index = PlayerIndex.Four;
                        // Same marketplace and sign-in steps as ControlsBuy, but for whichever pad
                        // pressed Y, which also becomes index.
                        if (!Guide.IsVisible)
                        {
                            if (CanPurchaseContent(index))
                            {
                                try
                                {
                                    Guide.ShowMarketplace(index);
                                }
                                catch (Exception ex)
                                {
                                    Debug.WriteLine("Purchase fail: " + ex.Message);
                                }
                            }
                            else
                            {
                                if (Gamer.SignedInGamers[index] == null)
                                {
                                    Guide.ShowSignIn(1, true);
                                }
                            }
                        }
                    }
                    else if (key.IsKeyDown(Keys.A) && prevKey.IsKeyUp(Keys.A) && i == 0 || pads[i].IsButtonDown(Buttons.A) && prevpad[i].IsButtonUp(Buttons.A))
                    {



                        //Press A
                        if (DATANOTFOUND || trialSave)
                        {
                            // An open message takes the press: A only closes it, so the next A
                            // picks the entry.
                            DATANOTFOUND = false;
                            trialSave = false;
                        }
                        else if (titleScreenNum == 0 || titleScreenNum == 1)
                        {
                            // Under simulated trial mode, the load entry shows a message instead
                            // of loading.
                            if (titleScreenNum == 1 && Guide.SimulateTrialMode)
                            {
                                trialSave = true;
                                soundBank.PlayCue("error");
                            }
                            else
                            {
                            // The storage device is made on the first A, so the prompt appears
                            // only once someone presses.
                            if (saveDevice == null)
                            {
                                SharedSaveDevice s = new SharedSaveDevice();
                                Components.Add(s);
                                saveDevice = s;
                                // Both handlers answer Force, so EasyStorage asks for a device
                                // again instead of continuing without one.
                                saveDevice.DeviceSelectorCanceled += (sender, e) => e.Response = SaveDeviceEventResponse.Force;
                                saveDevice.DeviceDisconnected += (sender, e) => e.Response = SaveDeviceEventResponse.Force;
                                // The prompt runs asynchronously; Update waits for IsReady before
                                // acting on buttonPressed.
                                saveDevice.PromptForDevice();
                            }


                            // Signals Update to start a new game or load once the device is ready.
                            buttonPressed = true;

                            if (i == 0)
                                index = PlayerIndex.One;
                            else if (i == 1)
                                index = PlayerIndex.Two;
                            else if (i == 2)
                                index = PlayerIndex.Three;
                            else if (i == 3)
                                index = PlayerIndex.Four;
                            // The battle reads the same controller that pressed A, which now
                            // drives the game.
                            battle.SetIndex(index);
                            soundBank.PlayCue("select");

                            // Leaves the pad loop, so a second pad pressing A in the same frame
                            // cannot take index. Previous states are still stored after the loop.
                            break;
                        }
                        }
                        else if (titleScreenNum == 2)
                            Exit();
                    }
                        //Press UP
                    else if (key.IsKeyDown(Keys.Up) && prevKey.IsKeyUp(Keys.Up) && i == 0 || pads[i].IsButtonDown(Buttons.DPadUp) && prevpad[i].IsButtonUp(Buttons.DPadUp) || pads[i].IsButtonDown(Buttons.LeftThumbstickUp) && prevpad[i].IsButtonUp(Buttons.LeftThumbstickUp))
                    {
                        // Up stops at 0 and down stops at 2; the move cue plays only when the
                        // cursor actually moves.
                        if (titleScreenNum != 0)
                        {
                            titleScreenNum--;
                            soundBank.PlayCue("move");
                        }
                    }
                        //Press DOWN
                    else if (key.IsKeyDown(Keys.Down) && prevKey.IsKeyUp(Keys.Down) && i == 0 || pads[i].IsButtonDown(Buttons.DPadDown) && prevpad[i].IsButtonUp(Buttons.DPadDown) || pads[i].IsButtonDown(Buttons.LeftThumbstickDown) && prevpad[i].IsButtonUp(Buttons.LeftThumbstickDown))
                    {
                        if (titleScreenNum != 2)
                        {
                            titleScreenNum++;
                            soundBank.PlayCue("move");
                        }
                    }
                }

                // Previous states are stored only while waiting for input, not during the fade,
                // since the fade reads no input.
                prevKey = key;

                // Each pad keeps its own previous state for the next frame's checks.
                for (int i = 0; i < pads.Length; i++)
                    prevpad[i] = pads[i];
            }
        }

        //Controls for deck choosing at the start
        public void ChooseDeckControls()
        {

            // Works like the title fade: once A has started it, input is ignored until chooseDeck
            // turns false.
            if (chooseDeckfadeOut != 255)
            {
                chooseDeckfadeOut -= 5;
                if (chooseDeckfadeOut < 1)
                    chooseDeck = false;

            }
            else
            {

                // Only the controller chosen on the title screen is read from here on.
                GamePadState pad = GamePad.GetState(index);
                KeyboardState key = Keyboard.GetState();

                //A
                if (key.IsKeyDown(Keys.A) && prevKey.IsKeyUp(Keys.A) || pad.IsButtonDown(Buttons.A) && prevPad.IsButtonUp(Buttons.A))
                {
                    soundBank.PlayCue("select");
                    // Starts the fade and makes sure the intro follows.
                    chooseDeckfadeOut -= 5;
                    intro = true;

                    // A new player is built from the chosen starter deck. The three fixed tiles
                    // added to the box below are on top of that deck.
                    if (chooseDeckNum == 0)
                        player = new Player(enemyList.StarterDecks()[0]);
                    else if (chooseDeckNum == 1)
                        player = new Player(enemyList.StarterDecks()[1]);
                    else if (chooseDeckNum == 2)
                        player = new Player(enemyList.StarterDecks()[2]);

                    player.BoxCards.Add(tileList.getDux());
                    player.BoxCards.Add(tileList.getTedabear());
                    player.BoxCards.Add(tileList.getPetihop());
                }
                    //LEFT
                else if (key.IsKeyDown(Keys.Left) && prevKey.IsKeyUp(Keys.Left) || pad.IsButtonDown(Buttons.DPadLeft) && prevPad.IsButtonUp(Buttons.DPadLeft) || pad.IsButtonDown(Buttons.LeftThumbstickLeft) && prevPad.IsButtonUp(Buttons.LeftThumbstickLeft))
                {
                    // Left and right keep chooseDeckNum between 0 and 2, the starter decks
                    // offered.
                    if (chooseDeckNum != 0)
                    {
                        chooseDeckNum--;
                        soundBank.PlayCue("move");
                    }

                }
                //RIGHT
                else if (key.IsKeyDown(Keys.Right) && prevKey.IsKeyUp(Keys.Right) || pad.IsButtonDown(Buttons.DPadRight) && prevPad.IsButtonUp(Buttons.DPadRight) || pad.IsButtonDown(Buttons.LeftThumbstickRight) && prevPad.IsButtonUp(Buttons.LeftThumbstickRight))
                {
                    if (chooseDeckNum != 2)
                    {
                        chooseDeckNum++;
                        soundBank.PlayCue("move");
                    }


                }

                prevKey = key;
                prevPad = pad;
            }
        }

        //Controls for the intro
        public void IntroControls()
        {

            // Once A has started the fade, introfadeOut falls 5 per call. Below 1, the intro ends
            // and the menu song replaces the opening one.
            if (introfadeOut != 255)
            {
                introfadeOut -= 5;
                if (introfadeOut < 1)
                {
                    intro = false;
                    MediaPlayer.Play(Content.Load<Song>("Horizons Ahead"));
                }
            }
            else
            {

                KeyboardState key = Keyboard.GetState();
                GamePadState pad = GamePad.GetState(index);

                //A
                if (key.IsKeyDown(Keys.A) && prevKey.IsKeyUp(Keys.A) || pad.IsButtonDown(Buttons.A) && prevPad.IsButtonUp(Buttons.A))
                {
                    // Moving introfadeOut off 255 starts the fade and hides the blinking A prompt.
                    introfadeOut -= 5;
                    soundBank.PlayCue("select");
                }

                prevKey = key;
                prevPad = pad;
            }

        }

        #region DrawEtcStuff
        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Draw(GameTime gameTime)
        {
            // Clears to black and draws every screen in one batch. Screens drawn later cover
            // earlier ones: menus first, then the intro, deck choice and title, then credits, the
            // purchase hint and the logo.
            GraphicsDevice.Clear(Color.Black);

            spriteBatch.Begin();


            // The battlegrounds menu and both dialogs are always drawn, as is the main menu below,
            // so each decides for itself whether it has anything to show.
            MENUbattlegrounds.Draw(spriteBatch, player.getWins);

            MENUcharacterTalk.Draw(spriteBatch);
            MENUafterBattleCharacterTalk.Draw(spriteBatch);

            // Each shop screen and the deck editor draw only when none of the others is open and
            // neither the battlegrounds menu nor a battle is active, so one of them shows at a
            // time.
            if (!battleGroundsMenu && !inBattle && !MENUdeckEditor.isOpen() && !shopTileBuy.isOpen() && !shopBooster.isOpen())
                shopSell.Draw(spriteBatch);
            if (!battleGroundsMenu && !inBattle && !shopSell.isOpen() && !shopTileBuy.isOpen() && !shopBooster.isOpen())
                MENUdeckEditor.Draw(spriteBatch);
            if (!battleGroundsMenu && !inBattle && !shopSell.isOpen() && !MENUdeckEditor.isOpen() && !shopBooster.isOpen())
                shopTileBuy.Draw(spriteBatch);
            if (!battleGroundsMenu && !inBattle && !shopSell.isOpen() && !MENUdeckEditor.isOpen() && !shopTileBuy.isOpen())
                shopBooster.Draw(spriteBatch);



            // The battle is drawn only once the pre-battle dialog reports isBusy2() false, so the
            // dialog is not covered by the board.
            if (inBattle && !MENUcharacterTalk.isBusy2())
                battle.Draw(spriteBatch);

            // The tutorial draws over the battlegrounds screens and the battle.
            if (tutorialBattle.isOpen())
                tutorialBattle.Draw(spriteBatch);

            // The main menu draws after the shop screens, and the save confirmation after it.
            mainMenu.Draw(spriteBatch);
            if (SaveComplete)
                spriteBatch.Draw(savedTex, new Vector2(400 - savedTex.Width / 2, 175), Color.White);

            if (intro)
            {
                // Fading all four colour channels together darkens the intro and makes it
                // transparent, showing the main menu beneath.
                spriteBatch.Draw(introTex, new Rectangle(0, 0, 800, 480), new Color(introfadeOut, introfadeOut, introfadeOut, introfadeOut));
                if (introfadeOut == 255)
                {
                    // The A prompt shows while the timer, after counting up, is 1 to 23, and hides
                    // from 24 to 30, where the timer returns to 0: visible for 23 of every 30
                    // frames.
                    aFlashTimer++;
                    if (aFlashTimer < 24)
                    {
                        spriteBatch.Draw(aFlashTex, new Vector2(700, 400), Color.White);
                    }
                    if (aFlashTimer == 30)
                        aFlashTimer = 0;
                }
            }
            if (chooseDeck)
            {
                // Drawn after the intro, so while both flags are true the deck choice covers it.
                spriteBatch.Draw(chooseDeckTex, new Rectangle(0, 0, 800, 480), new Color(chooseDeckfadeOut, chooseDeckfadeOut, chooseDeckfadeOut, chooseDeckfadeOut));
                if (chooseDeckfadeOut == 255)
                    chooseDeckIcon.Draw(spriteBatch, chooseDeckNum);
            }

            if (titleScreen)
            {
                // Drawn after the deck choice and intro, so while fading it reveals whichever of
                // them comes next.
                spriteBatch.Draw(titleTex, new Rectangle(0, 0, 800, 480), new Color(fadeOut, fadeOut, fadeOut, fadeOut));

                if (fadeOut == 255)
                    titleIcon.Draw(spriteBatch, titleScreenNum);

                // The no-save and trial messages draw over the title texture.
                if (DATANOTFOUND)
                {
                    spriteBatch.Draw(noDataTex, new Vector2(400 - noDataTex.Width / 2, 175), Color.White);
                }

                if (trialSave)
                {
                    spriteBatch.Draw(trialSaveTex, new Vector2(400 - trialSaveTex.Width / 2, 175), Color.White);
                }




            }

            if (credits)
            {
                // Credits draw over every earlier layer, at the position that Credits moves each
                // Update.
                spriteBatch.Draw(creditsTex, creditsPos, Color.White);
            }


            // The purchase hint shows on the screens where Y opens the marketplace in trial mode.
            if (Guide.IsTrialMode && (battleGroundsMenu || mainMenu.isOpen() || titleScreen))
                spriteBatch.Draw(purchaseTex, new Rectangle(50, 30, 145, 31), Color.White);


            //intro in the middle!

            if (!logo.IntroOver())
                logo.Draw(spriteBatch);

            spriteBatch.End();

            // Lets drawable components render after this batch has ended.
            base.Draw(gameTime);

        }


        #endregion

        #region EasyStorage

        //Sample code from easystorage

        private void saveDevice_SaveCompleted(object sender,
        FileActionCompletedEventArgs args)
        {
            // Only writes a debug line; it has the signature of an EasyStorage file-action
            // completed handler.
            Debug.WriteLine("SaveCompleted!");
        }

        //Saving Data
        public void SAVE()
        {

            // Sleeps on the game thread until the device is idle, so the game freezes for the
            // whole save.
            while (saveDevice.IsBusy)
            {
                Thread.Sleep(50);
            }

            // When the device is not ready, nothing is written, and the method goes on to the wait
            // below.
            if (saveDevice.IsReady)
            {
                // The line order written here must match LoadData exactly: gold, shop day, day,
                // tutorial flag, win flag, 19 triples of enemy gold, wins and losses, 18 deck tile
                // names, box count, then box tile names.
                saveDevice.SaveAsync("IndiemonBattlegroundsData", "IndiemonBattlegroundsFile.txt", stream =>
                {
                    using (StreamWriter writer = new StreamWriter(stream))
                    {
                        writer.WriteLine(player.Gold);
                        writer.WriteLine(player.ShopDay);
                        writer.WriteLine(player.GetDay);
                        // A bool is written as "True" or "False", and LoadData compares against
                        // "True".
                        writer.WriteLine(player.TutorialBattle);
                        writer.WriteLine(player.WonGame);

                        // 19 slots, matching the enemy slots of getWins; slot 18 is the one that
                        // starts the credits.
                        for (int i = 0; i < 19; i++)
                        {
                            writer.WriteLine(player.EnemyGold[i]);
                            writer.WriteLine(player.getWins[i]);
                            writer.WriteLine(player.getLosses[i]);
                        }

                        // Exactly 18 deck tile names are written, so the deck must hold at least
                        // 18 tiles here.
                        for (int i = 0; i < 18; i++)
                            writer.WriteLine(player.getDeck.Tiles[i].Name);


                        // The count comes before the names, so LoadData knows how many lines to
                        // read.
                        writer.WriteLine(player.BoxCards.Count);

                        for (int i = 0; i < player.BoxCards.Count; i++)
                            writer.WriteLine(player.BoxCards[i].Name);



                    }

                });
            }

            // Waits until the asynchronous save finishes before flagging it complete, so the
            // confirmation appears only after writing has ended.
            while (saveDevice.IsBusy)
            {
                Thread.Sleep(50);
            }
            SaveComplete = true;
        }

        //Loading Data
        public void LoadData()
        {
            // Creates the device the same way as the title screen if needed, though Update only
            // calls this once a device exists.
            if (saveDevice == null)
            {
                SharedSaveDevice s = new SharedSaveDevice();
                Components.Add(s);
                saveDevice = s;
                saveDevice.DeviceSelectorCanceled += (sender, e) => e.Response = SaveDeviceEventResponse.Force;
                saveDevice.DeviceDisconnected += (sender, e) => e.Response = SaveDeviceEventResponse.Force;
                saveDevice.PromptForDevice();
            }
            // make sure the device is ready
            // a busy device means that we're currently saving or loading, either way
            // we won't want to stomp on their toes.

            while (saveDevice.IsBusy)
            {
                Thread.Sleep(50);
            }


            // Any exception in the block, from the device or from parsing a bad line, sets
            // DATANOTFOUND. Fields assigned before the failing line keep their new values.
            try
            {
                if (saveDevice.IsReady)
                {
                    // check if file exists
                    if (saveDevice.FileExists("IndiemonBattlegroundsData", "IndiemonBattlegroundsFile.txt"))
                        saveDevice.Load("IndiemonBattlegroundsData", "IndiemonBattlegroundsFile.txt", stream =>
                        {
                            using (StreamReader reader = new StreamReader(stream))
                            {
                                // Read in some player stuff

                                player.Gold = int.Parse(reader.ReadLine());

                                player.ShopDay = int.Parse(reader.ReadLine());

                                player.GetDay = int.Parse(reader.ReadLine());

                                // Only the exact text "True" counts as true; anything else reads
                                // as false.
                                if (reader.ReadLine().Equals("True"))
                                    player.TutorialBattle = true;
                                else
                                    player.TutorialBattle = false;

                                if (reader.ReadLine().Equals("True"))
                                    player.WonGame = true;
                                else
                                    player.WonGame = false;

                                // Fills the player's existing arrays in place for all 19 slots.
                                for (int i = 0; i < 19; i++)
                                {
                                    player.EnemyGold[i] = int.Parse(reader.ReadLine());
                                    player.getWins[i] = int.Parse(reader.ReadLine());
                                    player.getLosses[i] = int.Parse(reader.ReadLine());
                                }

                                //Get Deck
                                Deck def = new Deck();

                                for (int i = 0; i < 18; i++)
                                    def.addtile(tileList.FindTile(reader.ReadLine()));

                                player.getDeck = def;

                                //Get BoxCard Count
                                int k = int.Parse(reader.ReadLine());

                                // Saved box tiles are appended to the player's current box list.
                                for (int i = 0; i < k; i++)
                                {
                                    player.BoxCards.Add(tileList.FindTile(reader.ReadLine()));
                                }

                            }

                        });
                    else
                        DATANOTFOUND = true;

                }
            }
            catch { DATANOTFOUND = true; }


            // forces the code to wait until the save request is completed.
            // if you're okay with waiting until the save process is complete,
            // feel free to take this out.
            while (saveDevice.IsBusy)
            {
                Thread.Sleep(50);
            }


        }

        /// <summary>
        /// Only checks whether the save file exists and sets DATANOTFOUND to match. It reads
        /// nothing, and it dereferences saveDevice without a null test, so the device must already
        /// exist.
        /// </summary>
        public void LoadData2()
        {
            // make sure the device is ready
            // a busy device means that we're currently saving or loading, either way
            // we won't want to stomp on their toes.

            while (saveDevice.IsBusy)
            {
                Thread.Sleep(50);
            }


            // When the device is not ready, DATANOTFOUND keeps its previous value.
            if (saveDevice.IsReady)
            {
                // check if file exists
                if (saveDevice.FileExists("IndiemonBattlegroundsData", "IndiemonBattlegroundsFile.txt"))
                    DATANOTFOUND = false;
                else
                {
                    DATANOTFOUND = true;
                }
            }



            // forces the code to wait until the save request is completed.
            // if you're okay with waiting until the save process is complete,
            // feel free to take this out.
            while (saveDevice.IsBusy)
            {
                Thread.Sleep(50);
            }


        }
        #endregion

    }
}
