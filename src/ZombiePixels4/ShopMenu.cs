/*
 * Runs an in-game shop panel that slides up from the bottom of the screen, reads one player's
 * gamepad, and lets that player spend experience on personal stats or on unlocking and upgrading
 * weapons. Open stores the player's bullet manager and stats and starts the slide; Update then
 * moves the panel and, once it has stopped, hands input to Controls, which changes the tab and row
 * and calls Purchase. Purchase prices the selected row and applies Upgrade or UpgradeStat.
 * Upgrade, GetUpgradePrice, MaxMenuNum and DrawPageOtherPages all walk weapon rows in the same
 * order, so a row index means the same attribute in each.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace ZombiePixels4
{
    class ShopMenu
    {
        /// <summary>
        /// Sprite sheet holding the panel, tab icons, row labels, digit strip and price icons; all
        /// source rectangles below index into it.
        /// </summary>
        Texture2D tex;
        /// <summary>
        /// Holds the weapon page titles: a 123-pixel band per character, split into three 41-pixel
        /// rows, one per weapon tab.
        /// </summary>
        Texture2D atkNamesTex;
        /// <summary>
        /// Top-left of the panel before the per-player offset; only Y changes, sliding between 540
        /// (hidden) and 200 (open).
        /// </summary>
        Vector2 position;

        PlayerIndex index;
        /// <summary>
        /// Pad state from the previous Controls call, compared with the current one so each press
        /// acts once rather than every frame.
        /// </summary>
        GamePadState prevPad;
        /// <summary>
        /// Picks the character band in atkNamesTex.
        /// </summary>
        int playerSelected;
        float offSetPlayer = 0;
        BulletManager bulletManager;
        /// <summary>
        /// Tab 0 is the stats page; tabs 1 to 3 are weapons, mapped to weapon index tabNum - 1.
        /// </summary>
        int tabNum = 0;
        /// <summary>
        /// Set by Open; Purchase, GetStatsPrice and DrawPage1 read it, so Open must run before any
        /// of them.
        /// </summary>
        PlayerStats pStats;

        bool isOpen = false;
        bool isOpening = false;
        bool isClosing = false;
        /// <summary>
        /// Index of the highlighted row on the current page, counted over visible rows only.
        /// </summary>
        int menuNum = 0;

        SoundBank soundbank;

        public ShopMenu(Texture2D tex, Texture2D atkNamesTex, PlayerIndex index, int playerSelected, SoundBank soundbank)
        {
            this.tex = tex;
            this.atkNamesTex = atkNamesTex;
            this.index = index;
            this.playerSelected = playerSelected;
            this.soundbank = soundbank;

            // Starts hidden at Y = 540, the value the closing slide returns to.
            position = new Vector2(0, 540);
        }

        /// <summary>
        /// Shifts the panel horizontally for player 1, 2 or 3; any other number leaves the offset
        /// as it was, 0 unless set before.
        /// </summary>
        public void SetPlayerNumber(int PlayerNumber)
        {
            if (PlayerNumber == 1)
                offSetPlayer = 215;
            else if (PlayerNumber == 2)
                offSetPlayer = 400;
            else if(PlayerNumber == 3)
                offSetPlayer = 30;
        }

        /// <summary>
        /// Called once per frame: the open slide moves up 10 pixels a frame from 540 to 200, which
        /// takes 34 frames, and closing reverses it. Input is read only while neither slide is
        /// running.
        /// </summary>
        public void Update()
        {
            if (isOpening)
            {
                position.Y-=10;
                // Exact equality works because Y starts at 540 and moves in whole steps of 10, so
                // it lands on 200 precisely.
                if (position.Y == 200)
                {
                    isOpening = false;
                    isOpen = true;
                }
            }
            else if (isClosing)
            {
                position.Y+=10;
                if (position.Y == 540)
                {
                    isClosing = false;
                    isOpen = false;
                }
            }
            else
            Controls();
        }

        /// <summary>
        /// True from Open until the closing slide finishes; Draw uses it to decide whether to show
        /// the panel.
        /// </summary>
        public bool isBusy()
        {
            return isOpen || isClosing || isOpening;
        }

        /// <summary>
        /// Resets to the stats tab and top row on every opening, so the selection from the previous
        /// visit is not kept.
        /// </summary>
        public void Open(BulletManager bulletManager, PlayerStats pStats)
        {
            isOpening = true;
            this.bulletManager = bulletManager;
            this.pStats = pStats;
            tabNum = 0;
            menuNum = 0;
        }

        public void Close()
        {
            isClosing = true;
        }

        /// <summary>
        /// Counts the selectable rows on the current tab. The stats tab always has three. A weapon
        /// tab has an ammo row unless it is tab 1, plus one row for each attribute whose maximum
        /// level is not 1. Example: tab 2 with max levels bullet 3, damage 1, reload 2, lifespan 1
        /// gives 1 + 1 + 1 = 3 rows.
        /// </summary>
        public int MaxMenuNum()
        {
            if (tabNum == 0)
                return 3;
            else
            { 
                int num = 0;
                if (tabNum != 1)
                    num++;
                AtkLists.MaxAttributes temp = bulletManager.AtkList.GetMaxAttributes[tabNum - 1];
                if (temp.maxBulletLvl != 1)
                    num++;
                if (temp.maxDamageLvl != 1)
                    num++;
                if (temp.maxReloadSpeedLvl != 1)
                    num++;
                if (temp.maxLifespanLvl != 1)
                    num++;
                return num;
            }
        }

        /// <summary>
        /// Buys whatever row is selected, plays "BuySound" on success and "Error" on any refusal,
        /// and deducts experience only on success.
        /// </summary>
        public void Purchase()
        {
            if (tabNum == 0)
            {
                if (pStats.exp >= GetStatsPrice(menuNum))
                {
                    // Extra lives can be bought only while the player has two or fewer, so three
                    // is the most a purchase can reach.
                    if (menuNum == 0 && pStats.lives > 2)
                        soundbank.PlayCue("Error");
                    else
                    {
                        pStats.exp -= GetStatsPrice(menuNum);
                        UpgradeStat();
                        soundbank.PlayCue("BuySound");
                    }
                }
                else
                    soundbank.PlayCue("Error");
            }
            else
            {
                AtkLists.MaxAttributes attributes = bulletManager.AtkList.GetMaxAttributes[tabNum - 1];

                if (attributes.unlocked)
                {
                    if (pStats.exp >= GetUpgradePrice(menuNum))
                    {
                        // GetUpgradePrice returns 0 for an attribute already at its maximum level;
                        // the exp check passes for a price of 0, so this test is what refuses a
                        // maxed row.
                        if (GetUpgradePrice(menuNum) != 0)
                        {
                            pStats.exp -= GetUpgradePrice(menuNum);
                            Upgrade();
                            soundbank.PlayCue("BuySound");
                        }
                        else
                        {
                            soundbank.PlayCue("Error");
                        }
                    }
                    else
                        soundbank.PlayCue("Error");
                }
                else
                {
                    // A locked weapon page sells only the weapon itself; after unlocking, the
                    // weapon is selected through WeaponSwitch.
                    if (pStats.exp >= GetWeaponPrice())
                    {
                        pStats.exp -= GetWeaponPrice();
                        attributes.unlocked = true;
                        bulletManager.WeaponSwitch(tabNum-1);
                        soundbank.PlayCue("BuySound");
                    }
                    else
                        soundbank.PlayCue("Error");
                }
            }
        }

        /// <summary>
        /// Applies the stats row picked by menuNum: row 0 adds a life, row 1 raises speed level and
        /// adds 0.2 to speed, row 2 raises both experience-gain level and gain by 1.
        /// </summary>
        public void UpgradeStat()
        {
            if (menuNum == 0)
                pStats.lives++;
            else if (menuNum == 1)
            {
                pStats.speedLvl++;
                pStats.speed += 0.2f;
            }
            else if (menuNum == 2)
            {
                pStats.expGainLvl++;
                pStats.expGain++;
            }
        }
        /// <summary>
        /// Applies the weapon row picked by menuNum. tempMenu counts only rows that exist, in the
        /// same order as MaxMenuNum and GetUpgradePrice, so it reaches menuNum on the same
        /// attribute that was priced. Changing the order here without the other methods would
        /// charge for one attribute and upgrade another.
        /// </summary>
        public void Upgrade()
        {
            int tempMenu = 0;
            AtkLists.MaxAttributes temp = bulletManager.AtkList.GetMaxAttributes[tabNum - 1];
            AtkLists.AtkAttributes temp2 = bulletManager.AtkList.GetAtkAttributes.GetAttribute(tabNum - 1);

            
            // The ammo row exists on tabs 2 and 3 only and refills by the weapon's MaxEP.
            if (tabNum != 1)
            {
                if (tempMenu == menuNum)
                    temp2.ammo+=temp2.MaxEP;
                tempMenu++;
            }

            if (temp.maxBulletLvl != 1)
            {
                if (tempMenu == menuNum)
                {
                    temp.bulletLvl++;
                    temp2.atkBullets++;
                }
                tempMenu++;
            }
            if (temp.maxDamageLvl != 1)
            {
                if (tempMenu == menuNum)
                {
                    temp.damageLvl++;
                    temp2.damage++;
                }
                tempMenu++;
            }
            if (temp.maxReloadSpeedLvl != 1)
            {
                if (tempMenu == menuNum)
                {
                    temp.reloadSpeedLvl++;
                    // Reload speed goes down by 2 per level, so a lower value is the upgrade.
                    temp2.reloadSpeed-=2;
                }
                tempMenu++;
            }
            if (temp.maxLifespanLvl != 1)
            {
                if (tempMenu == menuNum)
                {
                    temp.lifespanLvl++;
                    temp2.lifeSpan+=10;
                }
                tempMenu++;
            }
        }

        /// <summary>
        /// Each frame handles at most one action, because the branches form an else-if chain: B
        /// closes, A buys, up and down move the row, and right or left change the tab. Directions
        /// come from the D-pad, shoulder buttons or left stick, and the stick is edge-detected the
        /// same way as buttons by comparing GetDirection on the current and previous states.
        /// </summary>
        public void Controls()
        {
            GamePadState state = GamePad.GetState(index);

            if (state.IsButtonDown(Buttons.B) && prevPad.IsButtonUp(Buttons.B))
            {
               Close();
            }
            else if (state.IsButtonDown(Buttons.A) && prevPad.IsButtonUp(Buttons.A))
            {
                Purchase();
            }
            else if ((state.IsButtonDown(Buttons.DPadUp) && prevPad.IsButtonUp(Buttons.DPadUp)) ||
                (GetDirection(state) == 1 && GetDirection(prevPad) != 1))
            {
                // On the stats tab and tab 1 the row moves freely; on tabs 2 and 3 it moves only
                // once the weapon is unlocked, since a locked page shows just the buy row.
                if (tabNum < 2)
                {
                    if (menuNum != 0)
                    {
                        menuNum--;
                        soundbank.PlayCue("ShopMove");
                    }
                }
                else
                {
                    AtkLists.MaxAttributes maxAtk = bulletManager.AtkList.GetMaxAttributes[tabNum - 1];
                    if (menuNum != 0 && maxAtk.unlocked)
                    {
                        menuNum--;
                        soundbank.PlayCue("ShopMove");
                    }
                }
            }
            else if ((state.IsButtonDown(Buttons.DPadDown) && prevPad.IsButtonUp(Buttons.DPadDown)) ||
                (GetDirection(state) == 2 && GetDirection(prevPad) != 2))
            {
                if (tabNum < 2)
                {
                    // Stops at the last visible row, MaxMenuNum() - 1, so the row index never runs
                    // past what Upgrade and GetUpgradePrice can match.
                    if (menuNum != MaxMenuNum() - 1)
                    {
                        menuNum++;
                        soundbank.PlayCue("ShopMove");
                    }
                }
                else
                {
                    AtkLists.MaxAttributes maxAtk = bulletManager.AtkList.GetMaxAttributes[tabNum - 1];
                    if (menuNum != MaxMenuNum() - 1 && maxAtk.unlocked)
                    {
                        menuNum++;
                        soundbank.PlayCue("ShopMove");
                    }
                }
            }
            else if ((state.IsButtonDown(Buttons.RightShoulder) && prevPad.IsButtonUp(Buttons.RightShoulder)) ||
                (state.IsButtonDown(Buttons.DPadRight) && prevPad.IsButtonUp(Buttons.DPadRight)) ||
                (GetDirection(state) == 0 && GetDirection(prevPad) != 0))
            {
                // Moving right stops at tab 3; entering a weapon tab also switches the player's
                // weapon to that tab's index.
                if (tabNum != 3)
                {
                    tabNum++;
                    menuNum = 0;
                    bulletManager.WeaponSwitch(tabNum - 1);
                    soundbank.PlayCue("ShopMove");
                }
            }
            else if ((state.IsButtonDown(Buttons.LeftShoulder) && prevPad.IsButtonUp(Buttons.LeftShoulder)) ||
                (state.IsButtonDown(Buttons.DPadLeft) && prevPad.IsButtonUp(Buttons.DPadLeft)) ||
                (GetDirection(state) == 3 && GetDirection(prevPad) != 3))
            {
                if (tabNum != 0)
                {
                    tabNum--;
                    menuNum = 0;
                    // Going back to the stats tab has no weapon, so no switch is made there.
                    if (tabNum != 0)
                        bulletManager.WeaponSwitch(tabNum - 1);
                    soundbank.PlayCue("ShopMove");
                }
            }

            // Stored last so that every comparison above uses the state from the previous frame.
            prevPad = state;
        }

        public float ToDegrees(float radians)
        {
            // Multiplies by 180/π; for example π/2 radians gives 90 degrees.
            return 180 / (float)Math.PI * radians;

        }

        /// <returns> 0 right, 1 up, 2 down, 3 left, -1 neutral </returns>
        public int GetDirection(GamePadState pad)
        {
            // Reads the left stick; the angle from Atan2 is in radians between -π and π, measured
            // from the right-hand axis.
            float horiz = pad.ThumbSticks.Left.X;
            float verti = pad.ThumbSticks.Left.Y;
            float direction = (float)Math.Atan2(verti, horiz);

            // Dead zone: if both axes lie strictly within ±0.2, the angle is replaced by 361.
            // EvaluateDirection converts that to about 20684 degrees, which is above every range,
            // so it yields -1 (neutral).
            if (horiz < 0.2f && verti < 0.2f && horiz > -0.2f && verti > -0.2f)
                direction = 361;

            return EvaluateDirection(direction);
        }

        /// <summary>
        /// Maps an angle in radians to one of four 90-degree sectors centred on right, up, left and
        /// down. Negative angles are shifted up by 360, so (0, -1) gives -90, then 270, which is
        /// down (2). Angles of exactly 45, 135, 225 or 315 degrees fall in no sector and return -1.
        /// </summary>
        public int EvaluateDirection(float direction)
        {
            float deg = ToDegrees(direction);

            if (deg < 0)
                deg += 360;

            if (deg < 45 || deg > 315 && deg <= 360)
                return 0;
            else if (deg > 45 && deg < 135)
                return 1;
            else if (deg > 225 && deg < 315)
                return 2;
            else if (deg > 135 && deg < 225)
                return 3;

            return -1;
        }

        /// <summary>
        /// Every other screen position is derived from this point, so the slide and the player
        /// offset move the whole panel together.
        /// </summary>
        public Vector2 GetPositionMenu()
        {
            return new Vector2(position.X + offSetPlayer, position.Y);
        }

        /// <summary>
        /// Tab icons sit 48 pixels above the panel and 65 pixels apart.
        /// </summary>
        public Vector2 GetPositionTab(int tab)
        {
            return new Vector2(GetPositionMenu().X + (tab * 65), GetPositionMenu().Y - 48);
        }

        /// <summary>
        /// Rows start 60 pixels below the panel top and are 40 pixels apart; row 2 is at Y + 140.
        /// </summary>
        public Vector2 GetPositionAttribute(int count)
        {
            return new Vector2(GetPositionMenu().X + 18, GetPositionMenu().Y + 60 + count * 40);
        }

        /// <summary>
        /// The highlight bar is drawn 7 pixels left of and 3 pixels above its row, so it frames the
        /// row's label.
        /// </summary>
        public Vector2 GetPositionSelected(int count)
        {
            return new Vector2(GetPositionMenu().X + 11, GetPositionMenu().Y + 57 + count * 40);
        }


        /// <summary>
        /// Tab icons are 57-pixel squares in the sheet, starting at x = 400; the selected tab comes
        /// from the second row (y = 57). Tab 2, for example, reads from x = 514.
        /// </summary>
        public Rectangle GetRectTab(int tab)
        {
            if (tabNum == tab)
                return new Rectangle(400 + tab * 57, 57, 57, 57);
            else
                return new Rectangle(400 + tab * 57, 0, 57, 57);
        }

        public Vector2 GetPositionPageTitle()
        {
            return GetPositionMenu() + new Vector2(18, 14);
        }

        public void SetInitialPosition()
        {
            
        }

        /// <summary>
        /// Tab 1 returns 0 along with the stats tab, so Purchase unlocks it for free if it is ever
        /// locked.
        /// </summary>
        public int GetWeaponPrice()
        {
            if(tabNum == 2)
                return 1000;
            else if(tabNum == 3)
                return 2500;
            return 0;
        }

        /// <summary>
        /// Prices the weapon row at index num, walking visible rows in the same order as Upgrade.
        /// Tab 1 has no ammo row and uses the first price table; other tabs price row 0 (ammo) at a
        /// flat 75 and use the second table. The price is base × (level + 1) / max level with
        /// integer division, for example 1000 × 2 / 3 = 666 for damage level 1 of 3. The result is
        /// 0 at maximum level and for an index past the last row.
        /// </summary>
        public int GetUpgradePrice(int num)
        {
            int tempMenuNum = 0;
            int[] prices = new int[] { 600, 1500, 2000, 500 };
           
            if (tabNum != 1)
            {
                if (num == 0)
                    return 75;
                tempMenuNum++;
                prices = new int[] { 2000, 1000, 1500, 1000 };
            }

            AtkLists.MaxAttributes temp = bulletManager.AtkList.GetMaxAttributes[tabNum - 1];
            if (temp.maxBulletLvl != 1)
            {
                if (tempMenuNum == num)
                {
                    if (temp.maxBulletLvl == temp.bulletLvl)//max = bullet
                        return 0;
                    return prices[0] * (temp.bulletLvl+1) / temp.maxBulletLvl;
                }
                tempMenuNum++;
            }
            if (temp.maxDamageLvl != 1)
            {
                if (tempMenuNum == num)
                {
                    if (temp.maxDamageLvl == temp.damageLvl)//max = damage
                        return 0;
                    return prices[1] * (temp.damageLvl +1)/ temp.maxDamageLvl;
                }
                tempMenuNum++;
            }
            if (temp.maxReloadSpeedLvl != 1)
            {
                if (tempMenuNum == num)
                {
                    if (temp.maxReloadSpeedLvl == temp.reloadSpeedLvl)//max = reloadSpeed
                        return 0;
                    return prices[2] * (temp.reloadSpeedLvl+1) / temp.maxReloadSpeedLvl;
                }
                tempMenuNum++;
            }
            if (temp.maxLifespanLvl != 1)
            {
                if (tempMenuNum == num)
                {
                    if (temp.maxLifespanLvl == temp.lifespanLvl)//max = lifespan
                        return 0;
                    return prices[3] * (temp.lifespanLvl + 1) / temp.maxLifespanLvl;
                }
                tempMenuNum++;
            }
            return 0;
        }
        /// <summary>
        /// Row 0 (a life) costs a flat 1000. Speed and experience gain double with each level:
        /// speed costs 200 at level 1 and 800 at level 3, and experience gain costs 300 at level 1.
        /// </summary>
        public int GetStatsPrice(int num)
        { 
            if (num == 0)
                return 1000;
            else if (num == 1)
                return 200 * (int)Math.Pow(2, pStats.speedLvl - 1);
            else if (num == 2)
                return 300 * (int)Math.Pow(2, pStats.expGainLvl - 1); 
            return 0;
        }

        /// <summary>
        /// Draws nothing unless the panel is opening, open or closing. Otherwise it draws the
        /// panel, the four tabs, and the highlight under the selected row, then the page for the
        /// current tab.
        /// </summary>
        public void Draw(SpriteBatch sb)
        {
            if (isBusy())
            {
                sb.Draw(tex, GetPositionMenu(), new Rectangle(0, 0, 370, 267), Color.White);
                sb.Draw(tex, GetPositionTab(0), GetRectTab(0), Color.White);
                sb.Draw(tex, GetPositionTab(1), GetRectTab(1), Color.White);
                sb.Draw(tex, GetPositionTab(2), GetRectTab(2), Color.White);
                sb.Draw(tex, GetPositionTab(3), GetRectTab(3), Color.White);

                sb.Draw(tex, GetPositionSelected(menuNum), new Rectangle(0, 735, 347, 34), Color.White);

                if (tabNum == 0)
                    DrawPage1(sb);
                else
                    DrawPageOtherPages(sb);
            }
        }

        /// <summary>
        /// Draws the stats page: a label per row, current levels for speed and experience gain, and
        /// right-aligned prices. Digits come from a strip at y = 560, where digit d is the 24-pixel
        /// cell at x = 24 × d.
        /// </summary>
        public void DrawPage1(SpriteBatch sb)
        {
            sb.Draw(tex, GetPositionPageTitle(), new Rectangle(0, 329, 200, 41), Color.White);

            sb.Draw(tex, GetPositionAttribute(0), new Rectangle(0, 642, 80, 31), Color.White);
            // Right-aligns the price so its last digit always lands 272 pixels into the row: for
            // "1000", x runs 0 to 3 and the offset is x × 20 - 60 + 272, so the digits sit at 212
            // to 272. The price icon follows at 292.
            for (int x = 0; x < GetStatsPrice(0).ToString().Length; x++)
                sb.Draw(tex, new Vector2(GetPositionAttribute(0).X + x * 20 - (GetStatsPrice(0).ToString().Length - 1) * 20 + 315 - 43, GetPositionAttribute(0).Y + 4), new Rectangle(24 * int.Parse(GetStatsPrice(0).ToString().Substring(x, 1)), 560, 24, 20), Color.White);
            sb.Draw(tex, new Vector2(GetPositionAttribute(0).X + 315 - 23, GetPositionAttribute(0).Y), new Rectangle(0, 673, 43, 31), Color.White);

            sb.Draw(tex, GetPositionAttribute(1), new Rectangle(0, 580, 115, 31), Color.White);
            // Levels are left-aligned just after the label, with digits 18 pixels apart.
            for (int x = 0; x < pStats.speedLvl.ToString().Length; x++)
                sb.Draw(tex, new Vector2(GetPositionAttribute(1).X + 115 + x * 18, GetPositionAttribute(1).Y + 4), new Rectangle(24 * int.Parse(pStats.speedLvl.ToString().Substring(x, 1)), 560, 24, 20), Color.White);
            for (int x = 0; x < GetStatsPrice(1).ToString().Length; x++)
                sb.Draw(tex, new Vector2(GetPositionAttribute(1).X + 20 * x - (GetStatsPrice(1).ToString().Length - 1) * 20 + 315 - 43, GetPositionAttribute(1).Y + 4), new Rectangle(24 * int.Parse(GetStatsPrice(1).ToString().Substring(x, 1)), 560, 24, 20), Color.White);
            sb.Draw(tex, new Vector2(GetPositionAttribute(1).X + 315 - 23, GetPositionAttribute(1).Y), new Rectangle(0, 673, 43, 31), Color.White);

            sb.Draw(tex, GetPositionAttribute(2), new Rectangle(0, 611, 145, 31), Color.White);            
            for (int x = 0; x < pStats.expGainLvl.ToString().Length; x++)
                sb.Draw(tex, new Vector2(GetPositionAttribute(2).X + 145 + x * 18, GetPositionAttribute(2).Y + 4), new Rectangle(24 * int.Parse(pStats.expGainLvl.ToString().Substring(x, 1)), 560, 24, 20), Color.White);
            for (int x = 0; x < GetStatsPrice(2).ToString().Length; x++)
                sb.Draw(tex, new Vector2(GetPositionAttribute(2).X + 20 * x - (GetStatsPrice(2).ToString().Length - 1) * 20 + 315 - 43, GetPositionAttribute(2).Y + 4), new Rectangle(24 * int.Parse(GetStatsPrice(2).ToString().Substring(x, 1)), 560, 24, 20), Color.White);
            sb.Draw(tex, new Vector2(GetPositionAttribute(2).X + 315 - 23, GetPositionAttribute(2).Y), new Rectangle(0, 673, 43, 31), Color.White);
        }
        /// <summary>
        /// Draws a weapon page. A locked weapon shows only the buy row with its price. An unlocked
        /// weapon shows the ammo row (except on tab 1), then one row per attribute whose maximum
        /// level is not 1, using the same order and num counter as Upgrade so that each drawn price
        /// matches what Purchase charges.
        /// </summary>
        public void DrawPageOtherPages(SpriteBatch sb)
        {
            //123 pixels for each character
            sb.Draw(atkNamesTex, GetPositionPageTitle(), new Rectangle(0, (123 * playerSelected) + ((tabNum-1) * 41), 225, 41), Color.White);

            int num = 0;

            AtkLists.MaxAttributes temp = bulletManager.AtkList.GetMaxAttributes[tabNum - 1];
            if (temp.unlocked)
            {
                if (tabNum != 1)
                {
                    sb.Draw(tex, GetPositionAttribute(num), new Rectangle(0, 370, 302, 31), Color.White);
                    // The ammo row is always row 0 here, which is why its price is looked up with
                    // index 0.
                    int price = GetUpgradePrice(0);
                    for (int x = 0; x < price.ToString().Length; x++)
                        sb.Draw(tex, new Vector2(GetPositionAttribute(num).X + x * 20 - (price.ToString().Length - 1) * 20 + 315 - 43, GetPositionAttribute(num).Y + 4), new Rectangle(24 * int.Parse(price.ToString().Substring(x, 1)), 560, 24, 20), Color.White);
                    sb.Draw(tex, new Vector2(GetPositionAttribute(num).X + 315 - 23, GetPositionAttribute(num).Y), new Rectangle(0, 673, 43, 31), Color.White);
                    num++;
                }
                if (temp.maxBulletLvl != 1)
                {
                    sb.Draw(tex, GetPositionAttribute(num), new Rectangle(0, 401, 302, 31), Color.White);
                    // Below the maximum, the row shows the leading digit of the level and the next
                    // price. At the maximum, it shows the strip at y = 524 and the icon at y = 704
                    // instead of a price.
                    if (temp.bulletLvl != temp.maxBulletLvl)
                    {
                        sb.Draw(tex, new Vector2(GetPositionAttribute(num).X + 125, GetPositionAttribute(num).Y + 4), new Rectangle(24 * int.Parse(temp.bulletLvl.ToString().Substring(0, 1)), 560, 24, 20), Color.White);
                        int price = GetUpgradePrice(num);
                        for (int x = 0; x < price.ToString().Length; x++)
                            sb.Draw(tex, new Vector2(GetPositionAttribute(num).X + x * 20 - (price.ToString().Length - 1) * 20 + 315 - 43, GetPositionAttribute(num).Y + 4), new Rectangle(24 * int.Parse(price.ToString().Substring(x, 1)), 560, 24, 20), Color.White);
                        sb.Draw(tex, new Vector2(GetPositionAttribute(num).X + 315 - 23, GetPositionAttribute(num).Y), new Rectangle(0, 673, 43, 31), Color.White);
                    }
                    else
                    {
                        sb.Draw(tex, new Vector2(GetPositionAttribute(num).X + 125, GetPositionAttribute(num).Y), new Rectangle(0, 524, 302, 31), Color.White);
                        sb.Draw(tex, new Vector2(GetPositionAttribute(num).X + 315 - 23, GetPositionAttribute(num).Y), new Rectangle(0, 704, 40, 31), Color.White);
                    }
                    num++;
                }
                if (temp.maxDamageLvl != 1)
                {
                    sb.Draw(tex, GetPositionAttribute(num), new Rectangle(0, 432, 302, 31), Color.White);
                    if (temp.damageLvl != temp.maxDamageLvl)
                    {
                        sb.Draw(tex, new Vector2(GetPositionAttribute(num).X + 140, GetPositionAttribute(num).Y + 4), new Rectangle(24 * int.Parse(temp.damageLvl.ToString().Substring(0, 1)), 560, 24, 20), Color.White);
                        int price = GetUpgradePrice(num);
                        for (int x = 0; x < price.ToString().Length; x++)
                            sb.Draw(tex, new Vector2(GetPositionAttribute(num).X + x * 20 - (price.ToString().Length - 1) * 20 + 315 - 43, GetPositionAttribute(num).Y + 4), new Rectangle(24 * int.Parse(price.ToString().Substring(x, 1)), 560, 24, 20), Color.White);
                        sb.Draw(tex, new Vector2(GetPositionAttribute(num).X + 315 - 23, GetPositionAttribute(num).Y), new Rectangle(0, 673, 43, 31), Color.White);
                    }
                    else
                    {
                        sb.Draw(tex, new Vector2(GetPositionAttribute(num).X + 315 - 23, GetPositionAttribute(num).Y), new Rectangle(0, 704, 40, 31), Color.White);
                        sb.Draw(tex, new Vector2(GetPositionAttribute(num).X + 140, GetPositionAttribute(num).Y), new Rectangle(0, 524, 302, 31), Color.White);
                    }
                    num++;
                }
                if (temp.maxReloadSpeedLvl != 1)
                {
                    sb.Draw(tex, GetPositionAttribute(num), new Rectangle(0, 463, 302, 31), Color.White);
                    if (temp.reloadSpeedLvl != temp.maxReloadSpeedLvl)
                    {
                        sb.Draw(tex, new Vector2(GetPositionAttribute(num).X + 170, GetPositionAttribute(num).Y + 4), new Rectangle(24 * int.Parse(temp.reloadSpeedLvl.ToString().Substring(0, 1)), 560, 24, 20), Color.White);
                        int price = GetUpgradePrice(num);
                        for (int x = 0; x < price.ToString().Length; x++)
                            sb.Draw(tex, new Vector2(GetPositionAttribute(num).X + x * 20 - (price.ToString().Length - 1) * 20 + 315 - 43, GetPositionAttribute(num).Y + 4), new Rectangle(24 * int.Parse(price.ToString().Substring(x, 1)), 560, 24, 20), Color.White);
                        sb.Draw(tex, new Vector2(GetPositionAttribute(num).X + 315 - 23, GetPositionAttribute(num).Y), new Rectangle(0, 673, 43, 31), Color.White);
                    }
                    else
                    {
                        sb.Draw(tex, new Vector2(GetPositionAttribute(num).X + 315 - 23, GetPositionAttribute(num).Y), new Rectangle(0, 704, 40, 31), Color.White);
                        sb.Draw(tex, new Vector2(GetPositionAttribute(num).X + 170, GetPositionAttribute(num).Y), new Rectangle(0, 524, 302, 31), Color.White);
                    }
                    num++;

                }
                if (temp.maxLifespanLvl != 1)
                {
                    sb.Draw(tex, GetPositionAttribute(num), new Rectangle(0, 494, 302, 31), Color.White);
                    if (temp.lifespanLvl != temp.maxLifespanLvl)
                    {
                        sb.Draw(tex, new Vector2(GetPositionAttribute(num).X + 120, GetPositionAttribute(num).Y + 4), new Rectangle(24 * int.Parse(temp.lifespanLvl.ToString().Substring(0, 1)), 560, 24, 20), Color.White);
                        int price = GetUpgradePrice(num);
                        for (int x = 0; x < price.ToString().Length; x++)
                            sb.Draw(tex, new Vector2(GetPositionAttribute(num).X + x * 20 - (price.ToString().Length - 1) * 20 + 315 - 43, GetPositionAttribute(num).Y + 4), new Rectangle(24 * int.Parse(price.ToString().Substring(x, 1)), 560, 24, 20), Color.White);
                        sb.Draw(tex, new Vector2(GetPositionAttribute(num).X + 315 - 23, GetPositionAttribute(num).Y), new Rectangle(0, 673, 43, 31), Color.White);
                    }
                    else
                    {
                        sb.Draw(tex, new Vector2(GetPositionAttribute(num).X + 315 - 23, GetPositionAttribute(num).Y), new Rectangle(0, 704, 40, 31), Color.White);
                        sb.Draw(tex, new Vector2(GetPositionAttribute(num).X + 120, GetPositionAttribute(num).Y), new Rectangle(0, 524, 302, 31), Color.White);
                    }
                    num++;
                }
            }
            else
            {
                // num is still 0 on this path, so the price and icon share row 0 with the buy
                // label.
                int price = GetWeaponPrice();
                sb.Draw(tex, GetPositionAttribute(0), new Rectangle(0, 769, 302, 31), Color.White);
                for (int x = 0; x < price.ToString().Length; x++)
                    sb.Draw(tex, new Vector2(GetPositionAttribute(num).X + x * 20 - (price.ToString().Length - 1) * 20 + 315 - 43, GetPositionAttribute(num).Y + 4), new Rectangle(24 * int.Parse(price.ToString().Substring(x, 1)), 560, 24, 20), Color.White);
                sb.Draw(tex, new Vector2(GetPositionAttribute(num).X + 315 - 23, GetPositionAttribute(num).Y), new Rectangle(0, 673, 43, 31), Color.White);
            }
        }
    }
}
