/*
 * Runs the title menu: a main panel and a shop panel that slide vertically past each other, a
 * cursor icon moved by setIcon, and a full-screen fade overlay used to open or close the menu and
 * switch music. The caller is expected to call isBusy once per frame, because only isBusy advances
 * the slide and fade animations and applies their end results; Show, Hide, ShowShop and ShowMain
 * just set the flags it reads. inMainMenu and inShop say which panel accepts cursor input, and
 * both are false while a slide is under way. Draw renders the panels only while menuOpen, and the
 * overlay every time.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;

namespace Sample {
    class MainMenu {

        private Texture2D tex, BGtex, shopTex;
        bool menuOpen = true;
        private MainMenuIcon icon;
        private int menuNum = 0;
        private Texture2D transitionTex;
        private int transitionNum = 0;
        /// <summary>
        /// transitionUp marks the fade rising toward full cover; show and hide record which request
        /// is in progress and block new requests until the fade has fallen back to 0.
        /// </summary>
        bool transitionUp = false, show = false, hide = false, showShop = false, showMain = false;
        private Vector2 mainMenuPos, shopMenuPos;
        bool inShop = false, inMainMenu = true, openNewSong = false;
        private Song song, song2;
        private SoundBank soundbank;

        public MainMenu(Texture2D BGtex, Texture2D tex, Texture2D shopTex, Texture2D iconTex, Texture2D iconTex2, 
            Texture2D transitionTex, Song song, Song song2, SoundBank soundbank) {
            this.tex = tex;
            this.icon = new MainMenuIcon(iconTex, iconTex2);
            this.song = song;
            this.song2 = song2;
            this.transitionTex = transitionTex;
            this.BGtex = BGtex;
            this.shopTex = shopTex;
            this.soundbank = soundbank;

            mainMenuPos = new Vector2(297, 172);
            shopMenuPos = new Vector2(297, 172);
            // Starts the shop panel below the screen at a Y on the same 15-pixel grid as 172: 172
            // plus 28 steps of 15 is 592, so sliding it back by 15 lands exactly on 172 for the !=
            // test in isBusy.
            while(shopMenuPos.Y < 580){
                shopMenuPos.Y += 15;
            }
            
        }

        /// <summary>
        /// num is -1 or 1. The index is clamped to 0..4 in the main menu and 0..3 in the shop, and
        /// the move cue sounds only when the index changes.
        /// </summary>
        public void setIcon(int num) {
            if (inMainMenu) {
                if (num == (-1) && menuNum != 0) {
                    menuNum--;
                    soundbank.PlayCue("move");
                } else if (num == 1 && menuNum != 4) {
                    menuNum++;
                    soundbank.PlayCue("move");
                } 
                icon.setIconPosition(menuNum);
            } else if (inShop) {
                if (num == (-1) && menuNum != 0) {
                    menuNum--;
                    soundbank.PlayCue("move");
                } else if (num == 1 && menuNum != 3) {
                    menuNum++;
                    soundbank.PlayCue("move");
                }

                // Shop rows are not evenly spaced, so each index gets its own icon Y.
                if (menuNum == 0)
                    icon.setIconPosition(menuNum, 225);
                else if (menuNum == 1)
                    icon.setIconPosition(menuNum, 264);
                else if (menuNum == 2)
                    icon.setIconPosition(menuNum, 329);
                else if (menuNum == 3)
                    icon.setIconPosition(menuNum, 372);
            }
        }

        public bool InShop() {
            return inShop;
        }
        public bool InMainMenu() {
            return inMainMenu;
        }

        public int getNum() {
            return menuNum;
        }

        /// <summary>
        /// Each call advances one animation step. A shop or main slide first moves the visible
        /// panel down to 592 and then the other panel up to 172, taking 28 frames for each, before
        /// input passes to the new panel.
        /// </summary>
        public bool isBusy() {
            
            if (showShop) {
                if (mainMenuPos.Y < 580) {
                    mainMenuPos.Y += 15;
                } else if (shopMenuPos.Y != 172) {
                    shopMenuPos.Y -= 15;
                } else {
                    showShop = false;
                    inShop = true;
                }
            } else if (showMain) {
                if (shopMenuPos.Y < 580) {
                    shopMenuPos.Y += 15;
                } else if (mainMenuPos.Y != 172) {
                    mainMenuPos.Y -= 15;
                } else {
                    showMain = false;
                    inMainMenu = true;
                }
            } else {

                // With neither panel active and no slide running, the menu is reported as busy.
                if (!inMainMenu && !inShop)
                    return true;

                // The fade climbs 15 per frame and peaks at 330 after 22 frames. The music switch
                // and the menuOpen change happen at that peak, while the overlay covers the
                // screen, so the menu appears or vanishes unseen.
                if (transitionUp) {
                    transitionNum += 15;
                    if (transitionNum > 325) {
                        if (openNewSong) {
                            if (hide)
                                MediaPlayer.Play(song2);
                            else
                                MediaPlayer.Play(song);
                            openNewSong = false;
                        }
                        transitionUp = false;
                        if (show)
                            menuOpen = true;
                        else if (hide)
                            menuOpen = false;
                    }
                    return true;
                } else if (transitionNum != 0) {
                    transitionNum -= 15;
                    if (transitionNum <= 0) {
                        transitionNum = 0;
                        hide = false;
                        show = false;
                    }
                    return true;
                }
            }

            // Outside a fade the result is menuOpen, including during panel slides.
            return this.menuOpen;
        }

        /// <summary>
        /// True while any slide or fade is in progress; false only when the menu is at rest.
        /// </summary>
        public bool canControl() {
            if (showShop)
                return true;
            if (showMain)
                return true;
            if (transitionUp)
                return true;
            if (transitionNum != 0)
                return true;
            return false;
        }

        public bool isOpen() {
            return menuOpen;
        }

        /// <summary>
        /// Ignored while another Show or Hide is still running. openNewSong makes the peak of the
        /// fade start song2 for Hide, or song for Show.
        /// </summary>
        public void Hide(bool openNewSong) {
            if (!hide && !show) {
                transitionUp = true;
                hide = true;
                this.openNewSong = openNewSong;
            }

        }
        public void Show(bool openNewSong) {
            if (!hide && !show) {
                transitionUp = true;
                show = true;
                this.openNewSong = openNewSong;
            }
        }

        /// <summary>
        /// Resets the cursor to the first row and starts the slide; inShop becomes true only when
        /// isBusy finishes the slide.
        /// </summary>
        public void ShowShop() {
            showShop = true;
            inMainMenu = false;
            menuNum = 0;
            icon.reset();
        }

        public void ShowMain() {
            showMain = true;
            inShop = false;
            menuNum = 0;
            icon.reset();
        }

        public void Draw(SpriteBatch sb) {

            if (menuOpen) {
                sb.Draw(BGtex, new Rectangle(0, 0, 800, 480), Color.White);
                sb.Draw(shopTex, shopMenuPos, Color.White);
                sb.Draw(tex, mainMenuPos, Color.White);
                if (!showMain && !showShop)
                    icon.Draw(sb);
            }
            // Drawn every frame with all four channels set to transitionNum, so it is invisible at
            // 0. Because Color clamps integers to 255, it stays fully opaque through the upper
            // part of the fade.
            sb.Draw(transitionTex, new Rectangle(0, 0, 800, 480), new Color(transitionNum, transitionNum, transitionNum, transitionNum));

        }
    }
}
