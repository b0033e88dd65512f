/*
 * Keeps a player's tiles in three lists: the draw pile (tiles), the hand and the dead pile.
 * BeginBattle discards the hand and deals up to six random cards, UseHandCard spends one, and
 * ResetDeck gathers everything back into the draw pile and resets each tile.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace Sample
{
    class Deck
    {
        protected List<IndiemonTile> tiles = new List<IndiemonTile>();
        protected Random rndGen = new Random();
        protected List<IndiemonTile> deadPile = new List<IndiemonTile>();
        protected List<IndiemonTile> hand = new List<IndiemonTile>();
        /// <summary>
        /// Set to 0 by BeginBattle and raised only by NextCardNum.
        /// </summary>
        private int currentCardNum = 0;

        #region Get-Set

        public int tilesLeft
        {
            get { return tiles.Count; }
        }

        public List<IndiemonTile> DeadPile
        {
            get { return deadPile; }
            set { deadPile = value; }
        }

        public List<IndiemonTile> Hand
        {
            get { return hand; }
            set { hand = value; }
        }
        public List<IndiemonTile> Tiles
        {
            get { return tiles; }
            set { tiles = value; }
        }
        #endregion

        //*************** METHODS ***************//
        #region ResetDeck()
        public void ResetDeck()
        {
            while (deadPile.Count != 0)
            {
                tiles.Add(deadPile[0]);
                deadPile.RemoveAt(0);
            }
            while (hand.Count != 0)
            {
                // Hand slots renamed "null" by UseHandCard are skipped. That tile was already put
                // in the dead pile, which the loop above has just moved back, so adding it again
                // would count it twice.
                if(!hand[0].Name.Equals("null"))
                    tiles.Add(hand[0]);
               hand.RemoveAt(0);
            }
            for (int i = 0; i < tiles.Count; i++)
                tiles[i].Reset();
        }
        #endregion

        # region drawCard()
        /*Transfers a random card from Tiles to the Hand'*/
       public void drawCard()
        {
            // Next(0, 0) returns 0, so with an empty draw pile tiles[0] throws. BeginBattle checks
            // the count before each draw.
            int RndCard = rndGen.Next(0, tiles.Count);
            IndiemonTile card = tiles[RndCard];
            hand.Add(card);
            tiles.RemoveAt(RndCard);
        }
        #endregion

        //Adds a new Tile to the Current Deck
        public void addtile(IndiemonTile tile) { tiles.Add(tile); }

        #region BeginBattle()
        //draw 6 new cards
        public void BeginBattle()
        {
            currentCardNum = 0;
            while (hand.Count != 0)
            {
                if(!hand[0].Name.Equals("null"))
                    deadPile.Add(hand[0]);
                hand.RemoveAt(0);
            }
            
            // Stops at six cards or an empty draw pile, so a small deck deals a shorter hand.
            while (hand.Count != 6 && tiles.Count != 0)
                drawCard();
        }
        #endregion

        /// <summary>
        /// The used card stays in its hand slot so the other hand indices don't shift. The dead
        /// pile receives the same object, because this assignment through a list indexer only
        /// compiles for a reference type, so its Name there reads "null" too.
        /// </summary>
        public void UseHandCard(int cardNum) { deadPile.Add(hand[cardNum]); hand[cardNum].Name = "null"; }

        public IndiemonTile getCard(int cardNum) { return hand[cardNum]; }
        public IndiemonTile removeTile(int cardNum) 
        {
            IndiemonTile rValue = tiles[cardNum];
            tiles.RemoveAt(cardNum);
            return rValue;
        }

        public void NextCardNum() { currentCardNum++; }
        public int getCurrentCardNum() { return currentCardNum; }
    }
}
