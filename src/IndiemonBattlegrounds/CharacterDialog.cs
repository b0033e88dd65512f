/*
 * Holds one character's dialogue lines and a rectangle, and hands out lines by fixed slots in the
 * array.
 */
using System;
using Microsoft.Xna.Framework;

namespace Sample {
    class CharacterDialog {

        private String[] dialogs;
        private Rectangle rect;
        private Random rnd = new Random();

        public CharacterDialog(String[] dialogs, Rectangle rect) {
            this.dialogs = dialogs;
            this.rect = rect;
        }

        /// <summary>
        /// Random.Next excludes its upper bound, so this picks slot 2 or 3, wins pick 4 or 5 and
        /// losses 6 or 7; with slot 8 read below, the array needs at least nine entries.
        /// </summary>
        public String getRandomStart() {
            return dialogs[rnd.Next(2, 4)];
        }
        public String getRandomWin() {
            return dialogs[rnd.Next(4, 6)];
        }
        public String getRandomLose() {
            return dialogs[rnd.Next(6, 8)];
        }

        public String getFirstStart() {
            return dialogs[0];
        }
        public String getFirstWon() {
            return dialogs[1];
        }

        public String getStartNoWin() {
            return dialogs[8];
        }

        /// <summary>
        /// Returns the stored array itself, so changes made to it show in later lookups.
        /// </summary>
        public String[] getAll() {
            return dialogs;
        }

        public Rectangle GetRect() {
            return rect;
        }
    }
}
