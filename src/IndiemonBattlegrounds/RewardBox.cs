/*
 * Shows a reward panel with a tile and a gold amount. Show raises it from y 480 to y 150, where it
 * waits for input. Hide then sends it further up until it passes y -210. isBusy advances each step
 * and returns true through the whole sequence, so callers wait on it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace Sample
{
    class RewardBox
    {
        Vector2 position = new Vector2(222, 480);
        Texture2D rewardBoxTex;
        IndiemonTile tile;
        SpriteFont font;
        bool show = false, hide = false, input = false;
        int cashMoney = 0;

        public RewardBox(Texture2D rewardBoxTex, IndiemonTile tile, SpriteFont font, int cashMoney)
        {
            this.rewardBoxTex = rewardBoxTex;
            this.font = font;
            this.cashMoney = cashMoney;
            // Builds a separate tile from the given one's fields, sharing its textures, so later
            // renaming or resetting of the caller's tile doesn't change the reward.
            this.tile = new IndiemonTile(tile.Name, tile.Atk, tile.Element, 
                tile.Image, tile.SpikeTex, tile.TileTex, tile.TileElementTex, tile.Value);
        }

        public IndiemonTile GetTile() { return tile; }

        public int GetGold() { return cashMoney; }

        public bool isBusy()
        {
            if (show)
            {
                // 33 steps of 10 land exactly on 150, after which the box waits for input.
                if (position.Y > 150) position.Y -= 10;
                else { show = false; input = true; }
                return true;
            }
            else if (hide)
            {
                position.Y -= 10;
                // From 150 this takes 37 steps and ends at -220.
                if (position.Y < -210) hide = false;
                return true;
            }
            else if (input) return true;
            else return false;
        }
        public bool Input() { return input; }
        /// <summary>
        /// Clears input so that, once hiding finishes, isBusy reaches its false branch.
        /// </summary>
        public void Hide() { hide = true; input = false; }
        public void Show() { show = true; }

        public void Draw(SpriteBatch sb)
        {
            sb.Draw(rewardBoxTex, position, new Rectangle(0, 0, rewardBoxTex.Width, rewardBoxTex.Height), Color.White);
            tile.DrawReward(sb, new Vector2(position.X + 20, position.Y + 45));
            sb.DrawString(font, tile.Name, new Vector2(position.X + 9, position.Y + 164), Color.White);
            sb.DrawString(font, "+" + cashMoney, new Vector2(position.X + 185, position.Y + 55), Color.White);
            sb.DrawString(font, "Gold", new Vector2(position.X + 185, position.Y + 85), Color.White);
        }
    }
}
