/*
 * Holds one player's progress between battles: the deck, per-opponent win, loss and gold counters,
 * boxed tiles, gold, a tutorial flag and a day counter that advances a shop day. All fields are
 * exposed through read-write properties, the arrays and list by reference.
 */
using System.Collections.Generic;

namespace Sample
{
    class Player
    {
        private Deck deck;
        /// <summary>
        /// Nineteen entries, the same count as EnemyList's enemies array.
        /// </summary>
        private int[] wins = new int[19];
        private int[] losses = new int[19];
        /// <summary>
        /// Written out as nineteen literals of 100, so it must be edited by hand to stay as long as
        /// wins and losses.
        /// </summary>
        private int[] enemyGold = {100,100,100,100,100,100,100,100,100,
                                   100,100,100,100,100,100,100,100,100,100}; 
        private List<IndiemonTile> boxCards = new List<IndiemonTile>();

        private int gold = 100;
        private int shopDay = 0; 
        private int day = 0;
        private bool tutorialBattle = true; 
        private bool wonGame = false; 

        public Player(Deck deck)
        {
            this.deck = deck;
        }
        /// <summary>
        /// Leaves deck null until getDeck is assigned.
        /// </summary>
        public Player()
        {
        }

        public bool TutorialBattle
        {
            get { return tutorialBattle; }
            set { tutorialBattle = value; }
        }

        public int[] getWins
        {
            get { return wins; }
            set { wins = value; }
        }
        public int[] getLosses
        {
            get { return losses; }
            set { losses = value; }
        }

        public int[] EnemyGold
        {
            get { return enemyGold; }
            set { enemyGold = value; }
        }

        public Deck getDeck
        {
            get { return deck; }
            set { deck = value; }
        }

       
        public bool WonGame
        {
            get { return wonGame; }
            set { wonGame = value; }
        }

        public int Gold
        {
            get { return gold; }
            set { gold = value; }
        }

        public int ShopDay
        {
            get { return shopDay; }
            set { shopDay = value; }
        }

        public int GetDay
        {
            get { return day; }
            set { day = value; }
        }

        /// <summary>
        /// day alternates 0 and 1. Every second call bumps shopDay, which goes 0, 1, 2 and then
        /// wraps from 3 back to 1, so 0 occurs only before the first wrap: calls 2, 4, 6 give
        /// shopDay 1, 2, 1.
        /// </summary>
        public void changeDay()
        {
            day++;

            if (day == 2)
            {
                day = 0;
                shopDay++;

                if (shopDay == 3)
                    shopDay = 1;
            }
        }

        public List<IndiemonTile> BoxCards
        {
            get { return boxCards; }
            set { boxCards = value; }
        }

    }
}
