/*
 * Runs a small top-down adventure game as one screen, driven one frame at a time by Update and
 * Draw. A set of mode flags (title, prompt, game over or won, paused, in battle) picks which
 * controller reads the gamepad on each frame, and Draw layers the map, player, battle panel and
 * overlays from the same flags. Walking moves the player rectangle one 25-pixel tile per step.
 * Collision reads a hidden collision texture under the player to find walls, heal spots, area
 * exits and the final gate. Touching a crystal in the grass, rock or water area starts a fixed
 * battle, and once all three crystals are taken the gate opens the final battle. A Y release on
 * the win or lose screen resets every field.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System;

namespace Sample {
    class Adventure : GameScreen {
        Texture2D mapTex, colTex, charTex, gameOverTex, battleTex, arrowTex;
        Texture2D[] crystalTexs;
        GamePadState prevPad;
        /// <summary>
        /// The player's 25x25 box in the 400x400 map's pixels. It is drawn and collision-tested at
        /// this rectangle, and new games start it at (200,175).
        /// </summary>
        Rectangle pRect = new Rectangle(200, 175, 25, 25);
        Song gameSong, battleSong;
        SoundBank soundBank;
        GenericEnemy enemy;
        Texture2D[] titleScreens;
        /// <summary>
        /// move is 0 when idle; otherwise it counts up through the odd values 1..23 during a step.
        /// direction holds 0 up, 1 right, 2 down or 3 left, and selects both the motion and the
        /// sprite indices.
        /// </summary>
        int move=0, direction = 2;
        bool rightFoot = false;
        /// <summary>
        /// The only values assigned are "map", "grass", "rock" and "water". Random encounters,
        /// running away and crystal drawing all compare against these exact strings.
        /// </summary>
        string area = "map";
        bool inBattle = false;
        /// <summary>
        /// battleNum is the battle menu cursor: 0 attack, 1 magic, 2 run. battleTimer is only ever
        /// set to 0, and Draw shows the cursor arrow while it is 0.
        /// </summary>
        int battleNum = 0, titleTimer=0;
        Random rndGen = new Random();
        int battleTimer = 0;
        /// <summary>
        /// These starting values are repeated in gameOverController's reset. After each win, Stats
        /// overwrites lvl, atk, hp, mp and both maximums from the exp total.
        /// </summary>
        int hp=5, lvl=1, mp=1, atk=1, exp=0, maxHP=5, maxMP=1;
        /// <summary>
        /// The crystals are collected in practice in the order grass, rock, water. getEnemy and the
        /// exp reward use these flags in that order to choose the enemy tier.
        /// </summary>
        bool grassCrystal = false, waterCrystal = false, rockCrystal = false;
        /// <summary>
        /// The all-zero rectangle means there is no crystal in this area. Draw only draws a crystal
        /// when X is nonzero, and every placed crystal has X = 175.
        /// </summary>
        Rectangle crystal = new Rectangle(0,0,0,0);
        /// <summary>
        /// Update checks these flags in a fixed order, so titleScreen wins over preTitle, which
        /// wins over gameOver or gameWon, then gamePaused, then inBattle.
        /// </summary>
        bool gameOver = false, titleScreen=true, lastBattle = false, gameWon = false, gamePaused = false;
        int titleScreenMenu = 0;
        /// <summary>
        /// Pause menu cursor, clamped to 0 (resume) or 1 (quit). It also chooses which of two pause
        /// panel textures Draw shows.
        /// </summary>
        int pauseNum = 0;
        bool showDialog = false, newGame = false;
        bool preTitle = true;
        /// <summary>
        /// The texture array is read by fixed index. 0/1 are the main map and its collision map.
        /// 2-7 are title, win, pause and dialog art. 8-13 are the battle panel, arrow, game-over
        /// screen and crystals. 14-25 are player poses. 26-37 are enemies. 38-43 are the area maps.
        /// 44-45 are the prompt images.
        /// </summary>
        public Adventure(Texture2D[] texs,PlayerIndex index,SpriteFont font, Song gameSong,Song battleSong,SoundBank soundBank):
            base(texs,index,font) {
            this.soundBank = soundBank;
            // Seeding prevPad with the current state stops a button already held at construction
            // from counting as a fresh press on the first frame.
            prevPad = GamePad.GetState(index);
            this.mapTex = texs[0];
            this.colTex = texs[1];
            // Index 14 is the idle pose facing down, which matches the starting direction of 2.
            this.charTex = texs[14];
            this.battleTex = texs[8];
            this.arrowTex = texs[9];
            this.gameOverTex = texs[10];
            this.crystalTexs = new Texture2D[] { texs[11], texs[12], texs[13] };
            this.titleScreens = new Texture2D[] { texs[2], texs[3], texs[4], texs[5], texs[6], texs[7] };
            this.battleSong = battleSong;
            this.gameSong = gameSong;
        }

        /// <summary>
        /// Sends the frame to exactly one controller. The title screen comes before the prompt, and
        /// after the title's Y press the prompt screen (preTitle) still has to be accepted with A
        /// before gameplay runs.
        /// </summary>
        public override void Update() {
            if (this.titleScreen) {
                titleController();
            } else if (preTitle) {
                this.pretitleController();
            } else {
                if (this.gameOver || this.gameWon) {
                    this.gameOverController();
                } else if (this.gamePaused) {
                    this.pauseController();
                } else {
                    if (inBattle)
                        this.battleController();
                    else
                        this.gameController();
                }
            }
        }
        /// <summary>
        /// Chooses a random map enemy and switches to battle music. It does nothing off the main
        /// map, so inBattle could be set with the old enemy kept, although gameController only
        /// calls it on the map.
        /// </summary>
        public void getEnemy() {
            if (this.area.Equals("map")) {
                MediaPlayer.Play(battleSong);
                int n;
                if (!grassCrystal) {
                    // Next(0,50) gives 0..49, which holds 25 even and 25 odd values, so each of
                    // the tier's two enemies has an even chance. The tier is the first crystal not
                    // yet taken, in the order grass, rock, water; with all three taken the fourth
                    // pair is used.
                    n = rndGen.Next(0, 50) % 2;
                    if (n == 0)
                        enemy = new GenericEnemy(3, 1, this.texs[30]);
                    else
                        enemy = new GenericEnemy(5, 1, this.texs[28]);
                } else if (!rockCrystal) {
                    n = rndGen.Next(0, 50) % 2;
                    if (n == 0)
                        enemy = new GenericEnemy(6, 2, this.texs[29]);
                    else
                        enemy = new GenericEnemy(8, 2, this.texs[26]);

                } else if (!waterCrystal) {
                    n = rndGen.Next(0, 50) % 2;
                    if (n == 0)
                        enemy = new GenericEnemy(12, 3, this.texs[27]);
                    else
                        enemy = new GenericEnemy(14, 3, this.texs[31]);

                } else {
                    n = rndGen.Next(0, 50) % 2;
                    if (n == 0)
                        enemy = new GenericEnemy(16, 4, this.texs[32]);
                    else
                        enemy = new GenericEnemy(18, 4, this.texs[33]);

                }
            }
        }
        /// <summary>
        /// Like the other controllers, it acts on at most one input per frame and stores the pad at
        /// the end, so a press or release counts only on the frame its state changes.
        /// </summary>
        public void pauseController() {
            GamePadState pad = GamePad.GetState(this.playerIndex);
            // Closing on the release of Y matches gameController, which opens the pause on a Y
            // release. Because prevPad is updated each frame, one release cannot both open and
            // close the menu.
            if (pad.IsButtonUp(Buttons.Y) && this.prevPad.IsButtonDown(Buttons.Y)) {
                this.gamePaused = false;
            } else if (pad.IsButtonDown(Buttons.A) && this.prevPad.IsButtonUp(Buttons.A)) {
                if (pauseNum == 0)
                    this.gamePaused = false;
                else {
                    this.Quit();
                }
            } else if (((pad.IsButtonDown(Buttons.DPadUp) && this.prevPad.IsButtonUp(Buttons.DPadUp)) || (pad.IsButtonDown(Buttons.LeftThumbstickUp) && prevPad.IsButtonUp(Buttons.LeftThumbstickUp)))) {
                if (pauseNum == 1)
                    pauseNum--;
            } else if (((pad.IsButtonDown(Buttons.DPadDown) && this.prevPad.IsButtonUp(Buttons.DPadDown)) || (pad.IsButtonDown(Buttons.LeftThumbstickDown) && prevPad.IsButtonUp(Buttons.LeftThumbstickDown)))) {
                if (pauseNum == 0)
                    pauseNum++;
            }
            this.prevPad = pad;
        }
        /// <summary>
        /// A Y press leaves the title, arms the intro dialog and plays the start cue. Update then
        /// routes later frames to pretitleController, because preTitle is still true.
        /// </summary>
        public void titleController() {//start
            GamePadState pad = GamePad.GetState(this.playerIndex);
            if (pad.IsButtonDown(Buttons.Y) && this.prevPad.IsButtonUp(Buttons.Y)) {
                this.titleScreen = false;
                this.showDialog = true;
                this.newGame = true;
                this.soundBank.PlayCue("Start");
            }
            this.prevPad = pad;
        }
        /// <summary>
        /// A leaves the prompt and starts play, and B quits. After a game-over reset the game comes
        /// back here, not to the title screen.
        /// </summary>
        public void pretitleController() {
            GamePadState pad = GamePad.GetState(this.playerIndex);
            if (pad.IsButtonDown(Buttons.A) && this.prevPad.IsButtonUp(Buttons.A)) {
                this.preTitle = false;
            } else if (pad.IsButtonDown(Buttons.B) && this.prevPad.IsButtonUp(Buttons.B)) {
                this.Quit();
            }
            this.prevPad = pad;
        }
        /// <summary>
        /// Always false, so the base screen does not pause this one. Pausing is handled inside it
        /// through gamePaused and pauseController.
        /// </summary>
        public override bool CanPause() {
            return false;
        }
        /// <summary>
        /// Handles the dialog, pausing, healing and tile-by-tile walking. A step starts only from
        /// idle (move == 0), and later frames carry it on with no input read, so input held
        /// mid-step is ignored until the tile is reached.
        /// </summary>
        public void gameController() {
            GamePadState pad = GamePad.GetState(this.playerIndex);
            // While the dialog is shown, walking is blocked. The A press that ended the prompt set
            // prevPad, so the same press cannot also close the dialog.
            if (this.showDialog) {
                if ((pad.IsButtonDown(Buttons.Y) && this.prevPad.IsButtonUp(Buttons.Y)) || (pad.IsButtonDown(Buttons.A) && this.prevPad.IsButtonUp(Buttons.A))) {
                    this.showDialog = false;
                }
            } else {
                //walking controls analog stick/dpad
                if (this.move == 0) {
                    // Pausing and healing are only checked while idle, and they take priority over
                    // movement in the same frame.
                    if (pad.IsButtonUp(Buttons.Y) && this.prevPad.IsButtonDown(Buttons.Y)) {
                        this.gamePaused = true;
                    } else if (pad.IsButtonUp(Buttons.X) && this.prevPad.IsButtonDown(Buttons.X)) {
                        // Healing works when any pixel under the player on the collision map is
                        // exactly (102,102,153,255). Draw shows the "Press X to Heal" hint with
                        // the same test.
                        if (Collision(new Color(102, 102, 153, 255))) {
                            this.hp = this.maxHP;
                            this.mp = this.maxMP;
                            this.soundBank.PlayCue("Brick");
                        }

                    } else if (pad.IsButtonDown(Buttons.DPadDown) || pad.IsButtonDown(Buttons.LeftThumbstickDown)) {
                        // Starting a step sets move to 1 and nudges the player one pixel. The
                        // following 12 frames add 2 pixels each (move 3, 5, ... 25), so a step
                        // covers 1 + 24 = 25 pixels, one tile. If several directions are held,
                        // down wins, then right, then up, then left.
                        this.move = 1;
                        this.direction = 2;
                        if (rightFoot)
                            this.charTex = this.texs[15];
                        else
                            this.charTex = this.texs[16];
                        // Flipping the foot here and not at the step's end makes the step show one
                        // foot frame first and the other on arrival. For example, with rightFoot
                        // false, moving down shows texs[16] and then texs[15].
                        rightFoot = !rightFoot;
                        this.pRect.Y += 1;
                        // Walls, exits, the gate and crystals are only tested on this one-pixel
                        // nudge. The remaining 24 pixels of the step move without any collision
                        // check.
                        this.wallCollision();
                    } else if (pad.IsButtonDown(Buttons.DPadRight) || pad.IsButtonDown(Buttons.LeftThumbstickRight)) {
                        this.move = 1;
                        this.direction = 1;
                        if (rightFoot)
                            this.charTex = this.texs[18];
                        else
                            this.charTex = this.texs[19];
                        rightFoot = !rightFoot;
                        this.pRect.X += 1;
                        this.wallCollision();
                    } else if (pad.IsButtonDown(Buttons.DPadUp) || pad.IsButtonDown(Buttons.LeftThumbstickUp)) {
                        this.move = 1;
                        this.direction = 0;
                        if (rightFoot)
                            this.charTex = this.texs[21];
                        else
                            this.charTex = this.texs[22];
                        rightFoot = !rightFoot;
                        this.pRect.Y -= 1;
                        this.wallCollision();
                    } else if (pad.IsButtonDown(Buttons.DPadLeft) || pad.IsButtonDown(Buttons.LeftThumbstickLeft)) {
                        this.move = 1;
                        this.direction = 3;
                        if (rightFoot)
                            this.charTex = this.texs[24];
                        else
                            this.charTex = this.texs[25];
                        rightFoot = !rightFoot;
                        this.pRect.X -= 1;
                        this.wallCollision();
                    } else {
                        // With no input, the sprite shows the idle pose for the last direction: 20
                        // up, 17 right, 14 down, 23 left.
                        if (this.direction == 0)
                            this.charTex = this.texs[20];
                        else if (this.direction == 1)
                            this.charTex = this.texs[17];
                        else if (this.direction == 2)
                            this.charTex = this.texs[14];
                        else if (this.direction == 3)
                            this.charTex = this.texs[23];
                    }
                } else {
                    // move steps from 1 by 2 until it reaches exactly 25, then returns to 0. The
                    // motion below still runs on that frame, which supplies the 12th 2-pixel move.
                    this.move += 2;
                    if (this.move == 25) {
                        this.move = 0;
                        // The encounter roll happens once per finished step and only on the main
                        // map. Next(0,100) < 3 gives a 3 in 100 chance.
                        if (rndGen.Next(0, 100) < 3 && area.Equals("map")) {
                            inBattle = true;
                            getEnemy();
                        }
                    }
                    // The arrival frame is only set when move has just returned to 0, so the
                    // sprite changes once per step and not on every frame.
                    if (this.direction == 0) {
                        this.pRect.Y -= 2;
                        if (this.move == 0) {
                            if (rightFoot)
                                this.charTex = this.texs[21];
                            else
                                this.charTex = this.texs[22];
                        }
                    } else if (this.direction == 1) {
                        this.pRect.X += 2;
                        if (this.move == 0) {
                            if (rightFoot)
                                this.charTex = this.texs[18];
                            else
                                this.charTex = this.texs[19];
                        }
                    } else if (this.direction == 2) {
                        this.pRect.Y += 2;
                        if (this.move == 0) {
                            if (rightFoot)
                                this.charTex = this.texs[15];
                            else
                                this.charTex = this.texs[16];
                        }
                    } else if (this.direction == 3) {
                        this.pRect.X -= 2;
                        if (this.move == 0) {
                            if (rightFoot)
                                this.charTex = this.texs[24];
                            else
                                this.charTex = this.texs[25];
                        }
                    }
                }
            }
            this.prevPad = pad;
        }
        /// <summary>
        /// A release of Y on either end screen restores every game field to the values the field
        /// initializers and constructor give. It also restarts the map music.
        /// </summary>
        public void gameOverController() {
            GamePadState pad = GamePad.GetState(this.playerIndex);

            if (pad.IsButtonUp(Buttons.Y) && this.prevPad.IsButtonDown(Buttons.Y)) {
                MediaPlayer.Play(gameSong);
                this.newGame = false;
                this.showDialog = false;
                this.mapTex = this.texs[0];
                this.colTex = this.texs[1];
                this.charTex = this.texs[14];
                this.pauseNum = 0;
                this.lastBattle = false;
                this.gameWon = false;
                this.gamePaused = false;
                this.pRect = new Rectangle(200, 175, 25, 25);
                this.move = 0;
                this.direction = 2;
                this.rightFoot = false;
                this.area = "map";
                this.inBattle = false;
                this.battleNum = 0;
                this.battleTimer = 0;
                this.hp = 5;
                this.lvl = 1;
                this.mp = 1;
                this.atk = 1;
                this.exp = 0;
                this.maxHP = 5;
                this.maxMP = 1;
                this.grassCrystal = false;
                this.waterCrystal = false;
                this.rockCrystal = false;
                this.crystal = new Rectangle(0, 0, 0, 0);
                this.gameOver = false;
                // titleScreen is not set back, so the reset goes to the A/B prompt and not the
                // title art. titleTimer keeps its count.
                this.preTitle = true;
                titleScreenMenu = 0;
            }
            this.prevPad = pad;
        }
        /// <summary>
        /// Maps the exp total to a fixed level table and runs after each non-final win. For
        /// example, exp 4 fails &lt; 4 and passes &lt; 10, giving level 4 with hp 9. The first win
        /// (exp 1) already gives level 2. When the level changes, hp and mp are refilled to the new
        /// maximums. From exp 201 on, nothing changes.
        /// </summary>
        public void Stats() {
            if (this.exp < 2) {
                // The level check makes a repeat call at the same level a no-op. Without it, every
                // win would also refill hp and mp.
                if (!(this.lvl == 2)) {
                    this.lvl = 2;
                    this.atk = 1;
                    this.hp = 6;
                    this.mp = 1;
                    this.maxHP = this.hp;
                    this.maxMP = this.mp;
                }
            } else if (this.exp < 4) {
                if (!(this.lvl == 3)) {
                    this.lvl = 3;
                    this.atk = 2;
                    this.hp = 7;
                    this.mp = 2;
                    this.maxHP = this.hp;
                    this.maxMP = this.mp;
                }
            } else if (this.exp < 10) {
                if (!(this.lvl == 4)) {
                    this.lvl = 4;
                    this.atk = 2;
                    this.hp = 9;
                    this.mp = 2;
                    this.maxHP = this.hp;
                    this.maxMP = this.mp;
                }
            } else if (this.exp < 20) {
                if (!(this.lvl == 5)) {
                    this.lvl = 5;
                    this.atk = 3;
                    this.hp = 13;
                    this.mp = 3;
                    this.maxHP = this.hp;
                    this.maxMP = this.mp;
                }
            } else if (this.exp < 35) {
                if (!(this.lvl == 6)) {
                    this.lvl = 6;
                    this.atk = 3;
                    this.hp = 16;
                    this.mp = 3;
                    this.maxHP = this.hp;
                    this.maxMP = this.mp;
                }
            } else if (this.exp < 60) {
                if (!(this.lvl == 7)) {
                    this.lvl = 7;
                    this.atk = 3;
                    this.hp = 20;
                    this.mp = 4;
                    this.maxHP = this.hp;
                    this.maxMP = this.mp;
                }
            } else if (this.exp < 100) {
                if (!(this.lvl == 8)) {
                    this.lvl = 8;
                    this.atk = 4;
                    this.hp = 25;
                    this.mp = 4;
                    this.maxHP = this.hp;
                    this.maxMP = this.mp;
                }
            } else if (this.exp < 140) {
                if (!(this.lvl == 9)) {
                    this.lvl = 9;
                    this.atk = 4;
                    this.hp = 32;
                    this.mp = 4;
                    this.maxHP = this.hp;
                    this.maxMP = this.mp;
                }
            } else if (this.exp < 201) {
                if (!(this.lvl == 10)) {
                    this.lvl = 10;
                    this.atk = 5;
                    this.hp = 45;
                    this.mp = 5;
                    this.maxHP = this.hp;
                    this.maxMP = this.mp;
                }
            }
        }
        /// <summary>
        /// Up and down move the cursor, clamped to 0..2, and A runs the selected action. When the
        /// enemy survives, it strikes back with its ATK plus 0 or 1, and hp below 1 ends the game.
        /// </summary>
        public void battleController() {
            GamePadState pad = GamePad.GetState(this.playerIndex);
            if (((pad.IsButtonDown(Buttons.DPadDown) && this.prevPad.IsButtonUp(Buttons.DPadDown)) || (pad.IsButtonDown(Buttons.LeftThumbstickDown) && prevPad.IsButtonUp(Buttons.LeftThumbstickDown)))) {
                if (battleNum < 2)
                    battleNum++;
            } else if (((pad.IsButtonDown(Buttons.DPadUp) && this.prevPad.IsButtonUp(Buttons.DPadUp)) || (pad.IsButtonDown(Buttons.LeftThumbstickUp) && prevPad.IsButtonUp(Buttons.LeftThumbstickUp)))) {
                if (battleNum > 0)
                    battleNum--;
            } else if (pad.IsButtonDown(Buttons.A) && this.prevPad.IsButtonUp(Buttons.A)) {//attack
                if (battleNum == 0) {
                    this.soundBank.PlayCue("Brick");
                    // Next(0,2) returns 0 or 1, so with atk 2 an attack deals 2 or 3 damage.
                    this.enemy.HP -= (atk + rndGen.Next(0,2));
                    if (this.enemy.HP < 1) {
                        MediaPlayer.Play(gameSong);
                        if (lastBattle)
                            this.gameWon = true;
                        else {
                            // The crystal flag is set when a crystal battle starts. So beating the
                            // grass guardian already counts as grass-taken, not rock-taken, and
                            // gives +5 instead of +1. Map enemies give 1, 5, 10 or 15 by tier.
                            if (!this.grassCrystal)
                                this.exp++;
                            else if (this.grassCrystal && !this.rockCrystal)
                                this.exp += 5;
                            else if (this.rockCrystal && !this.waterCrystal)
                                this.exp += 10;
                            else
                                this.exp += 15;
                            // The attack branch never resets battleNum, so the cursor stays on
                            // attack for the next battle. A successful run puts it back to 0.
                            Stats();
                            // A win outside the main map can only be a crystal guardian, so its
                            // crystal is removed. This also turns off the Intersects trigger in
                            // wallCollision.
                            if (!this.area.Equals("map"))
                                this.crystal = new Rectangle(0, 0, 0, 0);
                        }
                        this.inBattle = false;
                    } else {
                        // Counter damage is enemy.ATK plus 0 or 1, so a tier-one ATK of 1 takes 1
                        // or 2 hp.
                        this.hp -= (enemy.ATK + rndGen.Next(0, 2));
                        if (this.hp < 1)
                            this.gameOver = true;
                    }
                } else if (battleNum == 1) {//magic
                    // Magic costs 1 mp and deals atk * 2 + 0 or 1. With mp at 0 the press does
                    // nothing and the enemy does not attack.
                    if (mp > 0) {
                        this.soundBank.PlayCue("Brick");
                        this.mp--;
                        enemy.HP -= (atk * 2 + rndGen.Next(0, 2));
                        if (this.enemy.HP < 1) {
                            MediaPlayer.Play(gameSong);
                            if (lastBattle)
                                this.gameWon = true;
                            else {
                                this.inBattle = false;
                                if (!this.grassCrystal)
                                    this.exp++;
                                else if (this.grassCrystal && !this.rockCrystal)
                                    this.exp += 5;
                                else if (this.rockCrystal && !this.waterCrystal)
                                    this.exp += 10;
                                else
                                    this.exp += 15;
                                Stats();
                                if (!this.area.Equals("map"))
                                    this.crystal = new Rectangle(0, 0, 0, 0);
                            }
                        } else {
                            this.hp -= (enemy.ATK + rndGen.Next(0, 2));
                            if (this.hp < 1)
                                this.gameOver = true;
                        }
                    }
                } else if (battleNum == 2) {//run
                    // Running only works on the main map outside the final battle. Elsewhere,
                    // choosing run does nothing.
                    if (area.Equals("map")&&!lastBattle) {
                        // Next(100) gives 0..99, and the 79 values 21..99 succeed, so escape has a
                        // 79% chance. A failed run lets the enemy strike.
                        if (rndGen.Next(100) > 20) {
                            MediaPlayer.Play(gameSong);
                            this.battleNum = 0;
                            this.inBattle = false;
                        } else {
                            this.soundBank.PlayCue("Brick");
                            this.hp -= (enemy.ATK + rndGen.Next(0, 2));
                            if (this.hp < 1)
                                this.gameOver = true;
                        }

                    }
                }
            }

            // The stored pad is what makes each A or direction press count once per press.
            prevPad = pad;
        }
        /// <summary>
        /// Copies the 25x25 block of the collision map under the player (625 pixels) and returns
        /// true on the first exact RGBA match. GetData needs the block inside the texture's bounds,
        /// so pRect has to stay on the collision map. Each call reads and allocates all 625 pixels,
        /// and wallCollision and Draw can call it several times per frame.
        /// </summary>
        public bool Collision(Color collideColor) {
            Color[] data = new Color[25 * 25];
            // Only the collision texture is read; the visible map texture plays no part in hit
            // tests.
            colTex.GetData(0, new Rectangle(pRect.X, pRect.Y, 25, 25), data, 0, 625);
            foreach (Color col in data) {
                if (col == collideColor)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Runs after the one-pixel nudge that starts a step. It first checks the crystal
        /// rectangle, then at most one colour marker, in priority order: wall, gate, then the six
        /// exits.
        /// </summary>
        public void wallCollision() {
            // Starting a crystal battle does not return early, so the colour markers below are
            // still tested in the same call.
            if (pRect.Intersects(crystal)) {
                MediaPlayer.Play(battleSong);
                if (area.Equals("grass")) {
                    inBattle = true;
                    grassCrystal = true;
                    enemy = new GenericEnemy(11, 2, texs[34]);
                } else if (area.Equals("rock")) {
                    inBattle = true;
                    rockCrystal = true;
                    enemy = new GenericEnemy(22, 3, texs[36]);
                } else if (area.Equals("water")) {
                    inBattle = true;
                    waterCrystal = true;
                    enemy = new GenericEnemy(33, 4, texs[37]);
                }
            }
            // On black, the nudge is undone by moving one pixel back, move is set to 0 to cancel
            // the step, and the idle pose is shown. The player ends exactly where they started.
            if (Collision(new Color(0, 0, 0, 255))) {
                this.move = 0;
                if (this.direction == 0) {
                    this.pRect.Y += 1;
                    this.charTex = texs[20];
                } else if (this.direction == 1) {
                    this.pRect.X -= 1;
                    this.charTex = this.texs[17];
                } else if (this.direction == 2) {
                    this.pRect.Y -= 1;
                    this.charTex = this.texs[14];
                } else if (this.direction == 3) {
                    this.pRect.X += 1;
                    this.charTex = this.texs[23];
                }
            } else if (Collision(new Color(206, 49, 108, 255))) {
                // The gate marker acts as a wall until all three crystals are taken. After that it
                // starts the final battle, and a win there sets gameWon instead of giving exp.
                if (grassCrystal && rockCrystal && waterCrystal) {
                    inBattle = true;
                    lastBattle = true;
                    MediaPlayer.Play(battleSong);
                    enemy = new GenericEnemy(45, 5, texs[35]);
                } else {
                    this.move = 0;
                    if (this.direction == 0) {
                        this.pRect.Y += 1;
                        this.charTex = texs[20];
                    } else if (this.direction == 1) {
                        this.pRect.X -= 1;
                        this.charTex = this.texs[17];
                    } else if (this.direction == 2) {
                        this.pRect.Y -= 1;
                        this.charTex = this.texs[14];
                    } else if (this.direction == 3) {
                        this.pRect.X += 1;
                        this.charTex = this.texs[23];
                    }
                }
            } else if (Collision(new Color(0, 255, 255, 255))) {
                // Each exit marker cancels the step, moves the player to a fixed entry point, and
                // swaps both the visible map and the collision map so later tests use the new
                // area. A crystal is only placed if that area's crystal has not been taken.
                this.move = 0;
                this.pRect.X = 175;
                this.pRect.Y = 350;
                this.mapTex = this.texs[38];
                this.colTex = this.texs[39];
                this.area = "grass";
                if (!grassCrystal) {
                    crystal = new Rectangle(175, 25, 25, 25);
                }
            } else if (Collision(new Color(0, 255, 0, 255))) {
                this.move = 0;
                this.pRect.X = 350;
                this.pRect.Y = 225;
                this.mapTex = this.texs[0];
                this.colTex = this.texs[1];
                this.area = "map";
                // Going back to the main map clears the crystal to the empty rectangle. The three
                // return exits each put the player at a different point on the main map.
                crystal = new Rectangle(0, 0, 0, 0);
            } else if (Collision(new Color(105, 216, 39, 255))) {
                this.move = 0;
                this.pRect.X = 175;
                this.pRect.Y = 25;
                this.mapTex = this.texs[40];
                this.colTex = this.texs[41];
                this.area = "rock";
                if (!rockCrystal) {
                    crystal = new Rectangle(175, 350, 25, 25);
                }
            } else if (Collision(new Color(47, 217, 123, 255))) {
                this.move = 0;
                this.pRect.X = 175;
                this.pRect.Y = 350;
                this.mapTex = this.texs[0];
                this.colTex = this.texs[1];
                this.area = "map";
                crystal = new Rectangle(0, 0, 0, 0);
            } else if (Collision(new Color(218, 196, 37, 255))) {
                this.move = 0;
                this.pRect.X = 175;
                this.pRect.Y = 350;
                this.mapTex = this.texs[42];
                this.colTex = this.texs[43];
                this.area = "water";
                if (!waterCrystal) {
                    crystal = new Rectangle(175, 50, 25, 25);
                }
            } else if (Collision(new Color(147, 71, 192, 255))) {
                this.move = 0;
                this.pRect.X = 75;
                this.pRect.Y = 175;
                this.mapTex = this.texs[0];
                this.colTex = this.texs[1];
                this.area = "map";
                crystal = new Rectangle(0, 0, 0, 0);
            }
        }
        /// <summary>
        /// Draws in layers, with later layers covering earlier ones: map, player, heal hint,
        /// crystal, battle panel, dialog, pause panel, game-over or win screen, prompt, title.
        /// Because of this order, the title covers everything while it is shown.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch) {
            Color textC = new Color(96, 101, 31);
            spriteBatch.Draw(this.mapTex, new Rectangle(0, 0, 400, 400), Color.White);
            spriteBatch.Draw(charTex, pRect, Color.White);
            if (Collision(new Color(102, 102, 153, 255))) {
                spriteBatch.DrawString(this.font, "Press X to Heal", new Vector2(125, 100), textC);
            }
            // Only the crystal image for the current area is drawn, at the crystal rectangle that
            // wallCollision tests against.
            if (crystal.X != 0) {
                if (this.area.Equals("grass"))
                    spriteBatch.Draw(crystalTexs[0], crystal, Color.White);
                if (this.area.Equals("rock"))
                    spriteBatch.Draw(crystalTexs[1], crystal, Color.White);
                if (this.area.Equals("water"))
                    spriteBatch.Draw(crystalTexs[2], crystal, Color.White);
            }
            //battle
            if (inBattle) {
                int x, y;
                // The position uses the texture's own size, but the panel is drawn at 234x297. For
                // a 234x297 texture, x = 200 - 117 = 83 and y = 200 - 148 = 52 (integer division).
                // The enemy art, numbers and arrow are offsets from that point.
                x = 200 - battleTex.Width / 2;
                y = 200 - battleTex.Height / 2;
                spriteBatch.Draw(battleTex, new Rectangle(x, y, 234, 297), Color.White);
                spriteBatch.Draw(enemy.TEX, new Rectangle(x + 29, y + 19, 177, 111), Color.White);
                spriteBatch.DrawString(this.font, enemy.HP.ToString(), new Vector2(135 + x, 135 + y), textC);
                spriteBatch.DrawString(this.font, this.hp.ToString(), new Vector2(77 + x, 263 + y), textC);
                spriteBatch.DrawString(this.font, this.mp.ToString(), new Vector2(164 + x, 263 + y), textC);
                Rectangle arrowPos;
                if (this.battleNum == 0)
                    arrowPos = new Rectangle(36 + x, 192 + y, 26, 13);
                else if (this.battleNum == 1)
                    arrowPos = new Rectangle(36 + x, 214 + y, 26, 13);
                else
                    arrowPos = new Rectangle(36 + x, 235 + y, 26, 13);
                // The arrow rows sit at y offsets 192, 214 and 235, one for each battleNum choice.
                if (this.battleTimer == 0)
                    spriteBatch.Draw(arrowTex, arrowPos, Color.White);
            }
            // The intro dialog is held back while the prompt is still showing, and then it is
            // drawn at its own size, centred on (200,200).
            if (showDialog&&!this.preTitle)
                spriteBatch.Draw(titleScreens[5], new Rectangle(200 - titleScreens[5].Width / 2, 200 - titleScreens[5].Height / 2, titleScreens[5].Width, titleScreens[5].Height), Color.White);
            if (gamePaused) {
                int x, y;
                // With x = 308 and y = 240, the panel lands at (391 - 308, 293 - 240) = (83, 53).
                // The level text lands at (494 - 308, 348 - 240) = (186, 108).
                x = 234 + 74;
                y = 297 - 57;
                if (pauseNum == 0)
                    spriteBatch.Draw(titleScreens[3], new Rectangle(391 - x, 293 - y, 234, 297), Color.White);
                else
                    spriteBatch.Draw(titleScreens[4], new Rectangle(391 - x, 293 - y, 234, 297), Color.White);
                spriteBatch.DrawString(this.font, this.lvl.ToString(), new Vector2(494 - x, 348 - y), textC);
                spriteBatch.DrawString(this.font, this.hp.ToString() + " / " + maxHP.ToString(), new Vector2(480 - x, 375 - y), textC);
                spriteBatch.DrawString(this.font, this.mp.ToString() + " / " + maxMP.ToString(), new Vector2(480 - x, 399 - y), textC);
                spriteBatch.DrawString(this.font, atk.ToString(), new Vector2(494 - x, 424 - y), textC);
            }
            if (gameOver)
                spriteBatch.Draw(this.gameOverTex, new Rectangle(0, 0, 400, 400), Color.White);

            if (gameWon)
                spriteBatch.Draw(this.titleScreens[2], new Rectangle(0, 0, 400, 400), Color.White);

            // These two images make up the A/B prompt that pretitleController waits on.
            if (this.preTitle) {
                spriteBatch.Draw(texs[44], new Rectangle(140, 150, texs[44].Width, texs[44].Height), Color.White);
                spriteBatch.Draw(texs[45], new Rectangle(140, 200, texs[45].Width, texs[45].Height), Color.White);

            }
            if (titleScreen) {
                if (this.titleScreenMenu == 0)
                    spriteBatch.Draw(titleScreens[0], new Rectangle(0, 0, 400, 400), Color.White);
                else
                    spriteBatch.Draw(titleScreens[1], new Rectangle(0, 0, 400, 400), Color.White);
                // Draw advances this counter, so the blink follows the draw rate. The counter
                // cycles 0..39 and the prompt image (second-to-last texture) shows for 30 frames,
                // then hides for 10.
                titleTimer++;
                if (titleTimer == 40)
                    titleTimer = 0;
                if (titleTimer < 30)
                    spriteBatch.Draw(this.texs[this.texs.Length - 2], new Vector2(125, 317), Color.White);
            }
        }
    }
    
}
