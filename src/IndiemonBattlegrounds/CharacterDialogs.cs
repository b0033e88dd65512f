/*
 * Builds a fixed table of 19 CharacterDialog entries, one per character. Each entry pairs nine
 * lines of speech with the source rectangle of that character's portrait on a sprite sheet laid
 * out in 225 by 250 cells, four cells per row. The constructor allocates the array and then runs
 * every Set method, and each one fills exactly one slot. getDialogs hands out that same array.
 * Strings carry explicit "\n" breaks because SpriteFont.DrawString starts a new line only at a
 * newline character and never wraps text to a width.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace Sample
{
    class CharacterDialogs
    {
        /// <summary>
        /// Slot i holds the entry whose portrait sits at column i % 4 and row i / 4 of the sheet.
        /// For example, slot 9 is column 1 and row 2, which is x = 225 and y = 500.
        /// </summary>
        CharacterDialog[] dialogs;

        /// <summary>
        /// The array has to exist before any setter runs, because each setter writes straight into
        /// it by index.
        /// </summary>
        public CharacterDialogs()
        {
            // The size is 19 because the highest slot written is 18, in SetEvilLandonDialogs. Any
            // new setter that writes index 19 or above would throw IndexOutOfRangeException unless
            // this size grows.
            dialogs = new CharacterDialog[19];
            // The call order does not matter. Each setter writes only its own fixed index and
            // never reads another slot.
            SetMareDialogs();
            SetFlammaDialogs();
            SetJaceDialogs();
            SetFoliumDialogs();
            SetAerDialogs();
            SetUmbraDialogs();
            SetDainDialogs();
            SetEmmaDialogs();
            SetGilDialogs();
            SetFlameGuardDialogs();
            SetZekDialogs();
            SetDrIndieDialogs();
            SetFreyDialogs();
            SetTheBossDialogs();
            SetNovaDialogs();
            SetAadenDialogs();
            SetLandonDialogs();
            SetRickardDialogs();
            SetEvilLandonDialogs();
        }

        /// <summary>
        /// Writes slot 0 with portrait cell column 0, row 0. Every setter follows the same pattern:
        /// a fresh nine-string array passed to a new CharacterDialog. Because the method is public,
        /// calling it again later replaces the slot with a new object.
        /// </summary>
        public void SetMareDialogs()
        {
            string[] dia = new string[9];
            dia[0] = "Hey, I'm Mare. Nice to meet you, let's have\nfun!";
            dia[1] = "Wow! You did very well, I wasn't expecting\nto lose.";
            dia[2] = "You want to challange me again?";
            dia[3] = "You're really good, I'm not sure I can\nwin.";
            dia[4] = "You are very talented. I thought you might\nwin.";
            dia[5] = "Very good. Let's fight again sometime.";
            dia[6] = "I'm suprised I actually won.";
            dia[7] = "You're a very strong opponent, you'll only\nget better.";
            dia[8] = "Good luck! Let's do this.";
            dialogs[0] = new CharacterDialog(dia, new Rectangle(0, 0, 225, 250));
        }

        /// <summary>
        /// Writes slot 1, portrait at x = 225, y = 0 (column 1 of row 0). Each line here fits on
        /// one or two text rows.
        /// </summary>
        public void SetFlammaDialogs()
        {
            string[] dia = new string[9];
            dia[0] = "You can't beat me! I won't let it happen!";
            dia[1] = "How did I lose!?";
            dia[2] = "I won't lose to you again. It's time to bring\nup the heat!";
            dia[3] = "You think you're pretty good huh. Let's see\nyou beat me again!";
            dia[4] = "Hmmm... I lost again. Gotta think of a new\nstrategy.";
            dia[5] = "How do you keep beating me!";
            dia[6] = "That's right! Come challange me again if you\nwant to lose!";
            dia[7] = "My flame deck is just too good.";
            dia[8] = "Come back for more?";
            dialogs[1] = new CharacterDialog(dia, new Rectangle(225, 0, 225, 250));
        }

        /// <summary>
        /// Writes slot 2, portrait at x = 450, y = 0. The first string has two "\n" breaks, so it
        /// renders as three rows, the tallest kind of entry in this table.
        /// </summary>
        public void SetJaceDialogs()
        {
            string[] dia = new string[9];
            dia[0] = "Good luck to you friend. I am the strongest\non this floor. I'll let you in on a secret. My\ndeck mainly contains stone tiles.";
            dia[1] = "Impressive! You are truly talented. Looks\nlike my stone deck needs work.";
            dia[2] = "I'll do my best to put up another good fight.";
            dia[3] = "Let's have another good battle.";
            dia[4] = "My stone deck needs much work.";
            dia[5] = "You're very skilled. Let's battle again soon.";
            dia[6] = "My stone deck is tough to beat, let's battle\nagain soon.";
            dia[7] = "You'll get better, don't worry.";
            dia[8] = "Not sure if my deck can lose.";
            dialogs[2] = new CharacterDialog(dia, new Rectangle(450, 0, 225, 250));
        }

        /// <summary>
        /// Writes slot 3, portrait at x = 675, y = 0. That is the last column, so slot 4 wraps to
        /// the next sheet row.
        /// </summary>
        public void SetFoliumDialogs()
        {
            string[] dia = new string[9];
            dia[0] = "What's up?! I'm Folium, the leaf tile user.\nBattle time... Go!";
            dia[1] = "My leaf tiles couldn't win, dang...";
            dia[2] = "I'll try and win, but you've gotten really\nand good.";
            dia[3] = "Let's have another good battle.";
            dia[4] = "I need to get better tiles.";
            dia[5] = "Nice job, not much I could do.";
            dia[6] = "My leaf tiles are awesome!";
            dia[7] = "Come back and battle my leaf deck again, ok?";
            dia[8] = "Maybe you can beat me this time.";
            dialogs[3] = new CharacterDialog(dia, new Rectangle(675, 0, 225, 250));
        }

        /// <summary>
        /// Writes slot 4. 4 % 4 = 0 and 4 / 4 = 1, so the portrait is at x = 0, y = 250. The first
        /// string also spans three rows.
        /// </summary>
        public void SetAerDialogs()
        {
            string[] dia = new string[9];
            dia[0] = "You wan't to challange me? You don't look\nthat good. I'm Aer by the way, the thunder\ntile master.";
            dia[1] = "You beat me, that was very unexpected.";
            dia[2] = "I better win this time!";
            dia[3] = "You got lucky last time kid!";
            dia[4] = "How could I lose to you!";
            dia[5] = "You beat me again, huh...";
            dia[6] = "Maybe next time kid.";
            dia[7] = "Yeaaaaa! I gotcha kid!";
            dia[8] = "You're not gonna give up til you win are you?";
            dialogs[4] = new CharacterDialog(dia, new Rectangle(0, 250, 225, 250));
        }

        /// <summary>
        /// Writes slot 5, portrait at x = 225, y = 250 (column 1, row 1).
        /// </summary>
        public void SetUmbraDialogs()
        {
            string[] dia = new string[9];
            dia[0] = "I'm better than my brother Folium, so good\nluck I guess.";
            dia[1] = "Looks like you're better than me and my\nbrother.";
            dia[2] = "I'm not expecting to win this.";
            dia[3] = "I guess this is something to do.";
            dia[4] = "Didn't think I'd win.";
            dia[5] = "You're better than me.";
            dia[6] = "My shadow tiles are strong.";
            dia[7] = "Shadows are scary, aren't they.";
            dia[8] = "I already beat you before...";
            dialogs[5] = new CharacterDialog(dia, new Rectangle(225, 250, 225, 250));
        }

        /// <summary>
        /// Writes slot 6, portrait at x = 450, y = 250 (column 2, row 1).
        /// </summary>
        public void SetDainDialogs()
        {
            string[] dia = new string[9];
            dia[0] = "Well hey there! I'm Dain, nice to meet you.\nLet's have a good battle.";
            dia[1] = "Splendid! You are a great tile fighter.";
            dia[2] = "Back for another fight?";
            dia[3] = "Let's have fun.";
            dia[4] = "You keep improving all the time. I don't think\nI can catch up to you.";
            dia[5] = "I lost... It was fun at least.";
            dia[6] = "Don't worry, try again whenever you want.";
            dia[7] = "A little more training and you'll get me for\nsure.";
            dia[8] = "Again? Of course! Let's do this!";
            dialogs[6] = new CharacterDialog(dia, new Rectangle(450, 250, 225, 250));

        }

        /// <summary>
        /// Writes slot 7, portrait at x = 675, y = 250, the end of the second sheet row.
        /// </summary>
        public void SetEmmaDialogs()
        {
            string[] dia = new string[9];
            dia[0] = "Hiya! I'm Emma! I might look like a little kid\nbut I can pack a punch!";
            dia[1] = "That's not fair!!!";
            dia[2] = "I'll beat you this time meanie!";
            dia[3] = "Don't hold back just because I'm a kid!";
            dia[4] = "You shouldn't pick on little girls!";
            dia[5] = "You're mean! You should let me win!";
            dia[6] = "Ha! I knew I could beat you!";
            dia[7] = "Pretty good for a kid, aren't I?!";
            dia[8] = "You can't be me! Hahahahaa!";
            dialogs[7] = new CharacterDialog(dia, new Rectangle(675, 250, 225, 250));
        }

        /// <summary>
        /// Writes slot 8. 8 / 4 = 2, so the portrait starts the third sheet row at x = 0, y = 500.
        /// </summary>
        public void SetGilDialogs()
        {
            string[] dia = new string[9];
            dia[0] = "Hey there stranger! Let's have a great fight!";
            dia[1] = "You were much better than I expected.";
            dia[2] = "I'll get you this time!";
            dia[3] = "This is gonna be a good fight!";
            dia[4] = "Got me again. Nice job.";
            dia[5] = "That's just too good. Nice job.";
            dia[6] = "Somehow I won that fight.";
            dia[7] = "My tiles won it for me.";
            dia[8] = "You'll win eventually, trust me.";
            dialogs[8] = new CharacterDialog(dia, new Rectangle(0, 500, 225, 250));
        }

        /// <summary>
        /// Writes slot 9, portrait at x = 225, y = 500. All nine strings are single-row lines.
        /// </summary>
        public void SetFlameGuardDialogs()
        {
            string[] dia = new string[9];
            dia[0] = "Halt there! We must fight!";
            dia[1] = "You may go freely.";
            dia[2] = "We must battle again! Now!";
            dia[3] = "I will not lose again!";
            dia[4] = "I can't beat you.";
            dia[5] = "You're too strong for me.";
            dia[6] = "That was a good battle.";
            dia[7] = "I'll let you go even though I won.";
            dia[8] = "Why do you keep challanging me?";
            dialogs[9] = new CharacterDialog(dia, new Rectangle(225, 500, 225, 250));
        }

        /// <summary>
        /// Writes slot 10, portrait at x = 450, y = 500 (column 2, row 2).
        /// </summary>
        public void SetZekDialogs()
        {
            string[] dia = new string[9];
            dia[0] = "How dare you challange me! I will destroy\nyou! I am ZEK!";
            dia[1] = "How could I lose to you! I am Zek, I can't\nlose...";
            dia[2] = "Let me try again, I don't like losing.";
            dia[3] = "Let's battle now!";
            dia[4] = "How do I lose to you?!";
            dia[5] = "This is unreal! Zek can't lose!";
            dia[6] = "You can't win! I am the best!";
            dia[7] = "I am Zek, the ultimate tile fighter!";
            dia[8] = "Challanging me is pointless!";
            dialogs[10] = new CharacterDialog(dia, new Rectangle(450, 500, 225, 250));
        }

        /// <summary>
        /// Writes slot 11, portrait at x = 675, y = 500, closing the third sheet row.
        /// </summary>
        public void SetDrIndieDialogs()
        {
            string[] dia = new string[9];
            dia[0] = "I am Dr. Indie, I'm not much of a tile fighter\nbut let's fight.";
            dia[1] = "Hmmm... It seems I have lost.";
            dia[2] = "Another battle you say, well oook!";
            dia[3] = "Let's see if my skills have improved.";
            dia[4] = "I think I should switch some of my tiles.";
            dia[5] = "You beat me fair and square.";
            dia[6] = "It seems I am better than I thought.";
            dia[7] = "It seems my calculations were correct.";
            dia[8] = "Again? Of course!";
            dialogs[11] = new CharacterDialog(dia, new Rectangle(675, 500, 225, 250));
        }

        /// <summary>
        /// Writes slot 12, portrait at x = 0, y = 750 (12 / 4 = 3).
        /// </summary>
        public void SetFreyDialogs()
        {
            string[] dia = new string[9];
            dia[0] = "Ha! You must think you're pretty good for\nmaking it here.";
            dia[1] = "I lost, ok!?";
            dia[2] = "This will be enjoyable.";
            dia[3] = "I suppose we can fight again.";
            dia[4] = "Looks like you won. Amazzzing!";
            dia[5] = "You good tile playa.";
            dia[6] = "Gotcha!";
            dia[7] = "Winning never grows old.";
            dia[8] = "I have 0 losses to you, good luck.";
            dialogs[12] = new CharacterDialog(dia, new Rectangle(0, 750, 225, 250));
        }

        /// <summary>
        /// Writes slot 13, portrait at x = 225, y = 750 (column 1, row 3).
        /// </summary>
        public void SetTheBossDialogs()
        {
            string[] dia = new string[9];
            dia[0] = "Hey kid! I think you're lost. They play area is\non the first floor.";
            dia[1] = "How could I lose to this twerp?!";
            dia[2] = "Let's have another go shall we!";
            dia[3] = "I won't let you win again maggot!";
            dia[4] = "Nice job maggot!";
            dia[5] = "Not sure how I lost to you.";
            dia[6] = "You thought you were good, didn't you\nrookie.";
            dia[7] = "You thought you were good?";
            dia[8] = "You still can't beat me ya know!";
            dialogs[13] = new CharacterDialog(dia, new Rectangle(225, 750, 225, 250));
        }

        /// <summary>
        /// Writes slot 14, portrait at x = 450, y = 750 (column 2, row 3).
        /// </summary>
        public void SetNovaDialogs()
        {
            string[] dia = new string[9];
            dia[0] = "I am Nova, the strongest of the 3 on this\nfloor.";
            dia[1] = "This can't be real!";
            dia[2] = "Let's have another shall we?!";
            dia[3] = "This battle will be mine!";
            dia[4] = "How could I lose?!";
            dia[5] = "You got lucky, enough said.";
            dia[6] = "Ha! Too good for you kid.";
            dia[7] = "Come back when you're stronger.";
            dia[8] = "Didn't get enough last time, huh?!";
            dialogs[14] = new CharacterDialog(dia, new Rectangle(450, 750, 225, 250));

        }

        /// <summary>
        /// Writes slot 15, portrait at x = 675, y = 750. The strings at index 0 and index 8 are
        /// identical, so either index shows the same text.
        /// </summary>
        public void SetAadenDialogs()
        {
            string[] dia = new string[9];
            dia[0] = "Hey! You want to battle?";
            dia[1] = "Wow you're really good.";
            dia[2] = "You ready for this?!";
            dia[3] = "This is gonna be great!";
            dia[4] = "Can't believe I lost, too good.";
            dia[5] = "That's impressive!";
            dia[6] = "I got lucky, haha!";
            dia[7] = "Come back and battle me soon.";
            dia[8] = "Hey! You want to battle?";
            dialogs[15] = new CharacterDialog(dia, new Rectangle(675, 750, 225, 250));
        }

        /// <summary>
        /// Writes slot 16, portrait at x = 0, y = 1000. The sheet therefore needs to be at least
        /// 1250 pixels tall for this row to be read.
        /// </summary>
        public void SetLandonDialogs()
        {
            string[] dia = new string[9];
            dia[0] = "Hey! I'm Landon, my brother Aaden is good,\nbut I think I'm better now.";
            dia[1] = "No way! We need to battle again!";
            dia[2] = "Good luck to you!";
            dia[3] = "A battle! Commmmon!";
            dia[4] = "I lost!!!";
            dia[5] = "I can't compete! I need to change something.";
            dia[6] = "Yeah! I'm awesome!";
            dia[7] = "My deck is unbeatable!";
            dia[8] = "Hey! You up for a battle?";
            dialogs[16] = new CharacterDialog(dia, new Rectangle(0, 1000, 225, 250));

        }

        /// <summary>
        /// Writes slot 17, portrait at x = 225, y = 1000 (column 1, row 4).
        /// </summary>
        public void SetRickardDialogs()
        {
            string[] dia = new string[9];
            dia[0] = "I don't want to defeat you, but I will.";
            dia[1] = "Hmm... It seems I underestimated you.";
            dia[2] = "I won't underestimate you!";
            dia[3] = "I shall not lose!";
            dia[4] = "Unbelievable.";
            dia[5] = "How could you defeat me?";
            dia[6] = "I knew I would win.";
            dia[7] = "I will defeat you if I must.";
            dia[8] = "You came back for more?";
            dialogs[17] = new CharacterDialog(dia, new Rectangle(225, 1000, 225, 250));
        }

        /// <summary>
        /// Writes slot 18, the last slot, portrait at x = 450, y = 1000. Its first string spans
        /// three rows.
        /// </summary>
        public void SetEvilLandonDialogs()
        {
            string[] dia = new string[9];
            dia[0] = "How did you get here? No one has made it\nthis far? Anyways, I am Landon's dark side...\nPrepare yourself!";
            dia[1] = "This is impossible! No one should be this\nstrong!";
            dia[2] = "Good luck. You'll need it.";
            dia[3] = "Time for the ultimate battle.";
            dia[4] = "This is impossible.";
            dia[5] = "This doesn't make since.";
            dia[6] = "Too strong for this.";
            dia[7] = "Why bother?";
            dia[8] = "You can't defeat me. Why don't you give up?";
            dialogs[18] = new CharacterDialog(dia, new Rectangle(450, 1000, 225, 250));
        }

        /// <summary>
        /// Returns the array reference itself, not a copy. Any element a caller replaces through it
        /// changes this object's table, and the length is always 19.
        /// </summary>
        public CharacterDialog[] getDialogs()
        {
            return dialogs;
        }
    }
}
