/*
 * Represents one board cell: its screen position, the tile placed on it, and whether the player or
 * the enemy owns it. Placing a tile through SetSpace marks the cell as used. From then on, Update
 * forwards to the tile and Draw adds the ownership overlay. SelectDraw animates a highlight, and
 * DrawTile is kept apart from Draw so tiles can be layered separately.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace Sample
{
    class GridSpace
    {

        IndiemonTile tile;
        Vector2 position;
        bool used = false;
        bool playerSpace = false;
        Texture2D blankTileTex;
        Texture2D selectedGridTex;
        Texture2D playerSpaceTex;
        Texture2D enemySpaceTex;

        int anitimer = 0;
        int x = 0;
        public GridSpace(Vector2 position, Texture2D blankTileTex, Texture2D selectedGridTex, Texture2D playerSpaceTex, Texture2D enemySpaceTex)
        {
            this.position = position;
            this.blankTileTex = blankTileTex;
            this.selectedGridTex = selectedGridTex;
            this.playerSpaceTex = playerSpaceTex;
            this.enemySpaceTex = enemySpaceTex;

        }

        /// <summary>
        /// The tile must not be null, because it is told the cell's position straight away through
        /// place.
        /// </summary>
        public void SetSpace(IndiemonTile tile, bool playerSpace)
        {
            this.tile = tile;
            this.playerSpace = playerSpace;
            used = true;
            this.tile.place(position);
        }

        /// <summary>
        /// The setter leaves used unchanged, so a tile assigned here is not updated or drawn unless
        /// SetSpace marks the cell used.
        /// </summary>
        public IndiemonTile getTile
        {
            get { return this.tile; }
            set { this.tile = value; }
        }

        public Vector2 getPosition()
        {
            return position;
        }

        public bool isPlayerSpace()
        {
            return playerSpace;
        }

        public void switchPlayerSpace(bool playerSpace)
        {
            if (this.playerSpace = playerSpace)
                this.playerSpace = playerSpace;
        }

        public bool isUsed()
        {
            return used;
        }



        public void Update()
        {

            if (used)
            {
                tile.Update();


            }



        }

        /// <summary>
        /// An empty cell is never busy; otherwise the answer comes from the tile.
        /// </summary>
        public bool isBusy()
        {
            if (tile == null)
                return false;
            else return tile.isBusy();
        }


        /// <summary>
        /// The overlay source rectangles take the blank tile texture's size, so the overlays are
        /// expected to match it.
        /// </summary>
        public void Draw(SpriteBatch sb)
        {
            sb.Draw(blankTileTex, position, new Rectangle(0, 0, blankTileTex.Width, blankTileTex.Height), Color.White);
            if (used)
            {


                if (playerSpace)
                    sb.Draw(playerSpaceTex, position, new Rectangle(0, 0, blankTileTex.Width, blankTileTex.Height), Color.White);
                else
                    sb.Draw(enemySpaceTex, position, new Rectangle(0, 0, blankTileTex.Width, blankTileTex.Height), Color.White);
            }
        }

        /// <summary>
        /// Advances one frame every 15 calls, across 130-pixel-wide frames at x = 0, 130 and 260.
        /// At 260, x is set to -130 and then +130 brings it back to 0, so one full cycle takes 45
        /// calls.
        /// </summary>
        public void SelectDraw(SpriteBatch sb)
        {
            anitimer++;
            if (anitimer == 15)
            {
                if (x == 260)
                    x = -130;
                x += 130;

                anitimer = 0;
            }


            sb.Draw(selectedGridTex, position, new Rectangle(x, 0, 130, blankTileTex.Height), Color.White);


        }


        /// <summary>
        /// Hands the cell position to the tile, so the tile is drawn where the cell is.
        /// </summary>
        public void DrawTile(SpriteBatch sb)
        {
            if (used)
                tile.DrawOnBoard(sb, position);
        }





    }
}
