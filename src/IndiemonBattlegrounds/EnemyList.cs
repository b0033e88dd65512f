/*
 * Builds the three starter decks and the nineteen opponents of the battlegrounds mode from tiles
 * fetched through a TileList. Each opponent is paired with an arena texture, a song and a dialog,
 * all taken by index. The constructor stores its inputs and then runs SetDecks, which calls three
 * starter builders and nineteen opponent builders. Each builder creates a fresh Deck, makes 18
 * addtile calls and stores the deck in a fixed slot of starterDecks or enemies, and the two
 * getters hand out those arrays as they are. BattlegroundsMenuIcon, in the same file, draws a
 * small marker that bobs up and down at one of three fixed spots or at a given position.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Sample
{
    /// <summary>
    /// Keeps the opponent roster by slot number, so the length of enemies, the number of opponent
    /// builders and the highest slot they write must stay in step.
    /// </summary>
    class EnemyList
    {
        /// <summary>
        /// Every tile put in a deck comes from here, and every builder reads it, so it must be set
        /// before SetDecks runs.
        /// </summary>
        private TileList tileList;
        /// <summary>
        /// Nineteen slots, 0 to 18, each written by exactly one opponent builder; a twentieth
        /// builder writing enemies[19] would throw IndexOutOfRangeException unless this size grows
        /// too.
        /// </summary>
        private Enemy[] enemies = new Enemy[19];//number of enemies
        /// <summary>
        /// Filled at 0, 1 and 2 by StarterDeck1, StarterDeck2 and StarterDeck3.
        /// </summary>
        private Deck[] starterDecks = new Deck[3];

        /// <summary>
        /// The builders read indices 0 to 8, so at least nine textures are required; several are
        /// shared, index 3 serving slots 3, 7, 9 and 16 and index 1 serving slots 1, 12, 13, 14 and
        /// 17.
        /// </summary>
        private Texture2D[] arenaTexs; 

        /// <summary>
        /// Read at indices 0 to 7, so at least eight songs are required; each opponent uses the
        /// same index for song and arena except slot 18, which pairs arenaTexs[8] with songs[1].
        /// </summary>
        private Song[] songs; 

        /// <summary>
        /// Its field initializer runs before the constructor body, so it exists when the builders
        /// call getDialogs(), whose result is read at indices 0 to 18, one per slot.
        /// </summary>
        private CharacterDialogs cD = new CharacterDialogs();

        /// <summary>
        /// The three assignments come before SetDecks because the builders read tileList, arenaTexs
        /// and songs; calling SetDecks first would have them read null fields.
        /// </summary>
        public EnemyList(TileList tileList, Texture2D[] arenaTexs, Song[] songs)
        {
            this.tileList = tileList;
            this.arenaTexs = arenaTexs; 
            this.songs = songs; 

            SetDecks(); 
        }
        /// <summary>
        /// Returns the array itself, so a caller that replaces an element changes the roster held
        /// here.
        /// </summary>
        public Enemy[] getEnemies()
        {
            return enemies; 
        }
        /// <summary>
        /// Also the live array; index 0, 1 or 2 picks a starter deck.
        /// </summary>
        public Deck[] StarterDecks()
        {
            return starterDecks; 
        }
        /// <summary>
        /// Rebuilds all 22 decks, three starters and nineteen opponents; a second call allocates
        /// new Deck and Enemy objects and overwrites every slot, discarding whatever callers
        /// changed through the earlier objects.
        /// </summary>
        public void SetDecks()
        { 
            //starter Decks 
            StarterDeck1();
            StarterDeck2();
            StarterDeck3();
            //setting decks
            setMareDeck(); 
            setFlammaDeck();
            setJaceDeck();
            setFoliumDeck();
            setAerDeck();
            setUmbraDeck();
            setDainDeck();
            setEmmaDeck();
            setGilDeck();
            setFlameGuardDeck();
            setZekDeck();
            setDrIndieDeck();
            setFreyDeck();
            setTheBossDeck();
            setNovaDeck();
            setAadenDeck();
            setLandonDeck();
            setRickardDeck();
            setEvilLandon();
        }
        /// <summary>
        /// Makes 18 addtile calls over eleven getters: Infamutt, Ferracharge, Dracoda, Nimbazap,
        /// Karachimp, Stravolc and Toishock twice each, plus Electaroo, Lectaeel, Heatrakin and
        /// Kangapunch once, 7×2+4=18.
        /// </summary>
        public void StarterDeck1()
        {
            Deck deck = new Deck();
            deck.addtile(tileList.getElectaroo());
            deck.addtile(tileList.getInfamutt());
            deck.addtile(tileList.getFerracharge());
            deck.addtile(tileList.getDracoda());
            deck.addtile(tileList.getLectaeel());
            deck.addtile(tileList.getNimbazap());
            deck.addtile(tileList.getKarachimp());
            deck.addtile(tileList.getStravolc());
            deck.addtile(tileList.getToishock());
            deck.addtile(tileList.getKarachimp());
            deck.addtile(tileList.getToishock());
            deck.addtile(tileList.getDracoda());
            deck.addtile(tileList.getHeatrakin());
            deck.addtile(tileList.getInfamutt());
            deck.addtile(tileList.getStravolc());
            deck.addtile(tileList.getFerracharge());
            deck.addtile(tileList.getNimbazap());
            deck.addtile(tileList.getKangapunch());
            // The slot is assigned only after all adds, so it never holds a half-built deck.
            starterDecks[0] = deck;
        }
        /// <summary>
        /// Five getters twice (Cresakitten, Herma, Penbomb, Tedabear, Exo) and eight once, 10+8=18
        /// calls.
        /// </summary>
        public void StarterDeck2()
        {
            Deck deck = new Deck();
            deck.addtile(tileList.getBattafang());
            deck.addtile(tileList.getCresakitten());
            deck.addtile(tileList.getHerma());
            deck.addtile(tileList.getPenbomb());
            deck.addtile(tileList.getTedabear());
            deck.addtile(tileList.getBunnidusk());
            deck.addtile(tileList.getDux());
            deck.addtile(tileList.getExo());
            deck.addtile(tileList.getPoshade());
            deck.addtile(tileList.getBabooz());
            deck.addtile(tileList.getHerma());
            deck.addtile(tileList.getDusktike());
            deck.addtile(tileList.getMarlux());
            deck.addtile(tileList.getPenbomb());
            deck.addtile(tileList.getTedabear());
            deck.addtile(tileList.getCresakitten());
            deck.addtile(tileList.getExo());
            deck.addtile(tileList.getPetihop());
            starterDecks[1] = deck;
        }
        /// <summary>
        /// The five doubled tiles (Chimleaf, Flocub, Meku, Cole, Montike) are added back to back,
        /// with eight singles, 10+8=18 calls.
        /// </summary>
        public void StarterDeck3()
        {
            Deck deck = new Deck();
            deck.addtile(tileList.getChimleaf());
            deck.addtile(tileList.getChimleaf());
            deck.addtile(tileList.getFoliaten());
            deck.addtile(tileList.getForhino());
            deck.addtile(tileList.getKitiplant());
            deck.addtile(tileList.getGeckalf());
            deck.addtile(tileList.getFlocub());
            deck.addtile(tileList.getFlocub());
            deck.addtile(tileList.getMeku());
            deck.addtile(tileList.getMeku());
            deck.addtile(tileList.getNimgon());
            deck.addtile(tileList.getOwlastar());
            deck.addtile(tileList.getArmarat());
            deck.addtile(tileList.getCole());
            deck.addtile(tileList.getCole());
            deck.addtile(tileList.getMontike());
            deck.addtile(tileList.getMontike());
            deck.addtile(tileList.getHiglet());
            starterDecks[2] = deck;
        }
        /// <summary>
        /// Eight getters twice (Dewrana, Marlux, Penbomb, Herma, Icix, Petihop, Tedabear,
        /// Karachimp) plus Toxiskunk and Kangapunch once, 16+2=18 calls.
        /// </summary>
        public void setMareDeck()
        {
            Deck deck = new Deck();

            deck.addtile(tileList.getDewrana());
            deck.addtile(tileList.getMarlux());
            deck.addtile(tileList.getPenbomb());
            deck.addtile(tileList.getHerma());
            deck.addtile(tileList.getIcix());
            deck.addtile(tileList.getPetihop());
            deck.addtile(tileList.getHerma());
            deck.addtile(tileList.getPetihop());
            deck.addtile(tileList.getTedabear());
            deck.addtile(tileList.getDewrana());
            deck.addtile(tileList.getIcix());
            deck.addtile(tileList.getTedabear());
            deck.addtile(tileList.getMarlux());
            deck.addtile(tileList.getPenbomb());
            deck.addtile(tileList.getToxiskunk());
            deck.addtile(tileList.getKarachimp());
            deck.addtile(tileList.getKarachimp());
            deck.addtile(tileList.getKangapunch());

            // Slot 0 takes arena, dialog and song at index 0. Across slots 0 to 18 the last
            // integer argument climbs strictly from 10 to 2000, while the one before it runs 0, 0,
            // 1, 1, 1, 2, 2, 1, 2, 1 and then 2 for every later slot.
            enemies[0] = new Enemy(deck, 0, 10, arenaTexs[0], cD.getDialogs()[0], songs[0]);//Kind 1
        }

        /// <summary>
        /// The blank line splits the adds into two runs of nine; Blazar, Dracoda, Stravolc,
        /// Infamutt, Petihop and Tedabear recur across them, giving six doubles and six singles,
        /// 12+6=18.
        /// </summary>
        public void setFlammaDeck()
        {
            Deck deck = new Deck();

            deck.addtile(tileList.getBlazar());
            deck.addtile(tileList.getDracoda());    
            deck.addtile(tileList.getEmbasaur());
            deck.addtile(tileList.getStravolc());
            deck.addtile(tileList.getFlamba());
            deck.addtile(tileList.getHeatrakin());
            deck.addtile(tileList.getInfamutt());
            deck.addtile(tileList.getPetihop());
            deck.addtile(tileList.getTedabear());
            
            deck.addtile(tileList.getBlazar());
            deck.addtile(tileList.getPetihop());
            deck.addtile(tileList.getInfamutt());
            deck.addtile(tileList.getStravolc());
            deck.addtile(tileList.getTedabear());
            deck.addtile(tileList.getDracoda());
            deck.addtile(tileList.getAbsor());
            deck.addtile(tileList.getKangapunch());
            deck.addtile(tileList.getKarachimp());       

            // Index 1 for arena, dialog and song, with 15 as the second-lowest last argument.
            enemies[1] = new Enemy(deck, 0, 15, arenaTexs[1], cD.getDialogs()[1], songs[1]);//Kind 2
        }
        /// <summary>
        /// Seven getters twice (Armarat, Cole, Higlet, Montike, Petihop, Tedabear, Toxiskunk) and
        /// Armahive, Trimite, Muskashroom and Karachimp once, 14+4=18.
        /// </summary>
        public void setJaceDeck()
        {
            Deck deck = new Deck();

            deck.addtile(tileList.getArmahive());
            deck.addtile(tileList.getArmarat());
            deck.addtile(tileList.getCole());
            deck.addtile(tileList.getHiglet());
            deck.addtile(tileList.getMontike());
            deck.addtile(tileList.getCole());
            deck.addtile(tileList.getTrimite());
            deck.addtile(tileList.getMuskashroom());
            deck.addtile(tileList.getPetihop());
            
            deck.addtile(tileList.getTedabear());
            deck.addtile(tileList.getPetihop());
            deck.addtile(tileList.getTedabear());
            deck.addtile(tileList.getMontike());
            deck.addtile(tileList.getHiglet());
            deck.addtile(tileList.getArmarat());
            deck.addtile(tileList.getToxiskunk());
            deck.addtile(tileList.getToxiskunk());
            deck.addtile(tileList.getKarachimp());

            // The first slot whose middle integer argument is 1.
            enemies[2] = new Enemy(deck, 1, 20, arenaTexs[2], cD.getDialogs()[2], songs[2]);//Kind 3
        }
        /// <summary>
        /// Fourteen distinct getters, the most varied opponent deck: only Arbamor, Chimleaf,
        /// Foliaten and Pesleaf appear twice, 8+10=18.
        /// </summary>
        public void setFoliumDeck()
        {
            Deck deck = new Deck();

            
            deck.addtile(tileList.getArbamor());
            deck.addtile(tileList.getArbamor());
            deck.addtile(tileList.getChimleaf());
            deck.addtile(tileList.getDedelish());
            deck.addtile(tileList.getFoliaten());
            deck.addtile(tileList.getFoliaten());
            deck.addtile(tileList.getFolja());
            deck.addtile(tileList.getGeckalf());
            deck.addtile(tileList.getChimleaf());
            
            deck.addtile(tileList.getHareade());
            deck.addtile(tileList.getHopper());
            deck.addtile(tileList.getLief());
            deck.addtile(tileList.getKitiplant());
            deck.addtile(tileList.getPesleaf());
            deck.addtile(tileList.getPesleaf());
            deck.addtile(tileList.getPorlume());
            deck.addtile(tileList.getRubem());
            deck.addtile(tileList.getScaricheri());
            // Arena and song 3 are first used here and reused later by slots 7, 9 and 16.
            enemies[3] = new Enemy(deck, 1, 40, arenaTexs[3], cD.getDialogs()[3], songs[3]);//Kind 4
        }
        /// <summary>
        /// Eight getters twice plus Absor and Karachimp once, 16+2=18.
        /// </summary>
        public void setAerDeck()
        {
            Deck deck = new Deck();

            deck.addtile(tileList.getElecama());
            deck.addtile(tileList.getNimbazap());
            deck.addtile(tileList.getFerracharge());
            deck.addtile(tileList.getLectaeel());
            deck.addtile(tileList.getMiki());
            deck.addtile(tileList.getKangapunch());
            deck.addtile(tileList.getAbsor());
            deck.addtile(tileList.getNimbazap());
            deck.addtile(tileList.getElecama());

            deck.addtile(tileList.getPlatibolt());
            deck.addtile(tileList.getToishock());
            deck.addtile(tileList.getPlatibolt());
            deck.addtile(tileList.getMiki());
            deck.addtile(tileList.getToishock());
            deck.addtile(tileList.getFerracharge());
            deck.addtile(tileList.getKangapunch());
            deck.addtile(tileList.getLectaeel());
            deck.addtile(tileList.getKarachimp());

            enemies[4] = new Enemy(deck, 1, 55, arenaTexs[4], cD.getDialogs()[4], songs[4]);//Kind 5
        }
        /// <summary>
        /// Battafang, Dusktike, Poshade, Exo and Shadavus twice, and eight others once, 10+8=18.
        /// </summary>
        public void setUmbraDeck()
        {
            Deck deck = new Deck();

            deck.addtile(tileList.getBattafang());
            deck.addtile(tileList.getCresakitten());
            deck.addtile(tileList.getDusktike());
            deck.addtile(tileList.getPoshade());
            deck.addtile(tileList.getDux());
            deck.addtile(tileList.getExo());
            deck.addtile(tileList.getExocade());
            deck.addtile(tileList.getNaipup());
            deck.addtile(tileList.getOptogo());
            
            deck.addtile(tileList.getOso());
            deck.addtile(tileList.getParacoon());
            deck.addtile(tileList.getPoshade());
            deck.addtile(tileList.getBattafang());
            deck.addtile(tileList.getShadavus());
            deck.addtile(tileList.getExo());
            deck.addtile(tileList.getDusktike());
            deck.addtile(tileList.getShattum());
            deck.addtile(tileList.getShadavus());

            // The first slot whose middle integer argument is 2.
            enemies[5] = new Enemy(deck, 2, 80, arenaTexs[5], cD.getDialogs()[5], songs[5]);//Kind 6
        }
        /// <summary>
        /// Eight getters twice; Florasaur and Spira once each, 16+2=18.
        /// </summary>
        public void setDainDeck()
        {
            Deck deck = new Deck();

            deck.addtile(tileList.getMuskashroom());
            deck.addtile(tileList.getVarleaf());
            deck.addtile(tileList.getPetihop());
            deck.addtile(tileList.getVolcuris());
            deck.addtile(tileList.getScorpiler());
            deck.addtile(tileList.getTedabear());
            deck.addtile(tileList.getParavine());
            deck.addtile(tileList.getFlorasaur());
            deck.addtile(tileList.getZany());

            deck.addtile(tileList.getVarleaf());
            deck.addtile(tileList.getTedabear());
            deck.addtile(tileList.getVolcuris());
            deck.addtile(tileList.getScorpiler());
            deck.addtile(tileList.getZany());
            deck.addtile(tileList.getSpira());
            deck.addtile(tileList.getParavine());
            deck.addtile(tileList.getMuskashroom()); 
            deck.addtile(tileList.getPetihop());

            // Index 6 is the last slot whose arena and song index equals its slot number.
            enemies[6] = new Enemy(deck, 2, 100, arenaTexs[6], cD.getDialogs()[6], songs[6]);//Kind 7
        }
        /// <summary>
        /// Seven getters twice (Ferracharge, Rosario, Scorpiler, Flobear, Ravacub, Flocub, Varleaf)
        /// and four once, 14+4=18.
        /// </summary>
        public void setEmmaDeck()
        {
            Deck deck = new Deck();

            deck.addtile(tileList.getFerracharge());
            deck.addtile(tileList.getRosario());
            deck.addtile(tileList.getScorpiler());
            deck.addtile(tileList.getKangapunch());
            deck.addtile(tileList.getFerracharge());
            deck.addtile(tileList.getFlobear());
            deck.addtile(tileList.getRavacub());
            deck.addtile(tileList.getFlocub());
            deck.addtile(tileList.getVarleaf());
           
            deck.addtile(tileList.getRosario());
            deck.addtile(tileList.getTedabear());
            deck.addtile(tileList.getScorpiler());
            deck.addtile(tileList.getFlocub());
            deck.addtile(tileList.getMechashade());
            deck.addtile(tileList.getRavacub());
            deck.addtile(tileList.getFlobear());
            deck.addtile(tileList.getVarleaf());
            deck.addtile(tileList.getFairde());     

            // Dialog 7 with arena and song 3; from this slot on, the arena and song indices no
            // longer track the slot, and the middle argument drops back to 1.
            enemies[7] = new Enemy(deck, 1, 125, arenaTexs[3], cD.getDialogs()[7], songs[3]);//Kind 8
        }
        /// <summary>
        /// Eight getters twice; Dromine and Zanijest once each, 16+2=18.
        /// </summary>
        public void setGilDeck()
        {
            Deck deck = new Deck();

            deck.addtile(tileList.getHerma());
            deck.addtile(tileList.getCrustaver());
            deck.addtile(tileList.getHareglade());
            deck.addtile(tileList.getDromine());
            deck.addtile(tileList.getKangapunch());
            deck.addtile(tileList.getZany());
            deck.addtile(tileList.getHareade());
            deck.addtile(tileList.getZanijest());
            deck.addtile(tileList.getEarthon());
            
            deck.addtile(tileList.getIris());
            deck.addtile(tileList.getCrustaver());
            deck.addtile(tileList.getKangapunch());
            deck.addtile(tileList.getHareglade());
            deck.addtile(tileList.getZany());
            deck.addtile(tileList.getEarthon());
            deck.addtile(tileList.getIris());
            deck.addtile(tileList.getHareade());
            deck.addtile(tileList.getHerma());  

            // Arena and song 7 are first used here, then again by slots 10 and 15.
            enemies[8] = new Enemy(deck, 2, 150, arenaTexs[7], cD.getDialogs()[8], songs[7]);//Kind 9
        }
        /// <summary>
        /// Poshade, Paravine, Flamba, Toxiskunk, Ravacub and Petaslam twice, and six singles,
        /// 12+6=18.
        /// </summary>
        public void setFlameGuardDeck()
        {
            Deck deck = new Deck();

            deck.addtile(tileList.getCresafeline());
            deck.addtile(tileList.getPoshade());
            deck.addtile(tileList.getParavine());
            deck.addtile(tileList.getFlamba());
            deck.addtile(tileList.getLazoth());
            deck.addtile(tileList.getToxiskunk());
            deck.addtile(tileList.getRavacub());
            deck.addtile(tileList.getPetaslam());
            deck.addtile(tileList.getParavine());

            deck.addtile(tileList.getCresakitten());
            deck.addtile(tileList.getToxiskunk());
            deck.addtile(tileList.getPoshade());
            deck.addtile(tileList.getFlamba());
            deck.addtile(tileList.getRavacub());
            deck.addtile(tileList.getPetaslam());
            deck.addtile(tileList.getRavagrizz());
            deck.addtile(tileList.getLazidult());
            deck.addtile(tileList.getPetihop());

            // The second borrower of arena and song 3, with the middle argument back at 1.
            enemies[9] = new Enemy(deck, 1, 175, arenaTexs[3], cD.getDialogs()[9], songs[3]);//Kind 10
        }
        /// <summary>
        /// Dracoda, Stegacendo, Mechashade, Shattum, Blazar and Varleaf twice, and six singles,
        /// 12+6=18.
        /// </summary>
        public void setZekDeck()
        {
            Deck deck = new Deck();

            deck.addtile(tileList.getDracoda());
            deck.addtile(tileList.getKangapunch());
            deck.addtile(tileList.getStegacendo());
            deck.addtile(tileList.getMedobear());
            deck.addtile(tileList.getMechashade());
            deck.addtile(tileList.getShattum());
            deck.addtile(tileList.getBlazar());
            deck.addtile(tileList.getSpiratomb());
            deck.addtile(tileList.getDracoda());
            
            deck.addtile(tileList.getStegacendo());
            deck.addtile(tileList.getShattum());
            deck.addtile(tileList.getSpira());
            deck.addtile(tileList.getMechashade());
            deck.addtile(tileList.getVarleaf());
            deck.addtile(tileList.getBlazar());
            deck.addtile(tileList.getFlorasaur());
            deck.addtile(tileList.getVarleaf());
            deck.addtile(tileList.getOpticeps());

            enemies[10] = new Enemy(deck, 2, 200, arenaTexs[7], cD.getDialogs()[10], songs[7]);//Kind 11
        }
        /// <summary>
        /// Seven getters twice (Babooz, Flamba, Penguissle, Embasaur, Lectaeel, Electaroo, Petihop)
        /// and four once, 14+4=18.
        /// </summary>
        public void setDrIndieDeck()
        {
            Deck deck = new Deck();

            deck.addtile(tileList.getBabooz());
            deck.addtile(tileList.getFlamba());
            deck.addtile(tileList.getPenguissle());
            deck.addtile(tileList.getEmbasaur());
            deck.addtile(tileList.getLectaeel());
            deck.addtile(tileList.getPenbomb());
            deck.addtile(tileList.getBabawawa());
            deck.addtile(tileList.getKangacharge());
            deck.addtile(tileList.getPetaslam());

            deck.addtile(tileList.getPenguissle());
            deck.addtile(tileList.getBabooz());
            deck.addtile(tileList.getLectaeel());
            deck.addtile(tileList.getElectaroo());
            deck.addtile(tileList.getPetihop());
            deck.addtile(tileList.getEmbasaur());
            deck.addtile(tileList.getPetihop());
            deck.addtile(tileList.getElectaroo());
            deck.addtile(tileList.getFlamba());

            // Reuses arena and song 2, first used by slot 2.
            enemies[11] = new Enemy(deck, 2, 250, arenaTexs[2], cD.getDialogs()[11], songs[2]);//Kind 12
        }
        /// <summary>
        /// Seven getters twice (Shattum, Zany, Lokamor, Trixa, Dracoda, Voltabee, Stonasaur) and
        /// four once, 14+4=18.
        /// </summary>
        public void setFreyDeck()
        {
            Deck deck = new Deck();

            deck.addtile(tileList.getShattum());
            deck.addtile(tileList.getZany());
            deck.addtile(tileList.getLokamor());
            deck.addtile(tileList.getTrixa());
            deck.addtile(tileList.getDracoda());
            deck.addtile(tileList.getVoltabee());
            deck.addtile(tileList.getToxiskunk());
            deck.addtile(tileList.getZanijest());
            deck.addtile(tileList.getVoltabee());
            
            deck.addtile(tileList.getStonasaur());
            deck.addtile(tileList.getLokamor());
            deck.addtile(tileList.getTrixa());
            deck.addtile(tileList.getFlamba());
            deck.addtile(tileList.getZany());
            deck.addtile(tileList.getShattum());
            deck.addtile(tileList.getDracoda());
            deck.addtile(tileList.getLokie());
            deck.addtile(tileList.getStonasaur());

            enemies[12] = new Enemy(deck, 2, 300, arenaTexs[1], cD.getDialogs()[12], songs[1]);//Kind 13
        }
        /// <summary>
        /// Lief, Petaslam, Raptakid, Dedelish and Mounspike twice, and eight singles, 10+8=18.
        /// </summary>
        public void setTheBossDeck()
        {
            Deck deck = new Deck();

            deck.addtile(tileList.getLief());
            deck.addtile(tileList.getPetaslam());
            deck.addtile(tileList.getRaptakid());
            deck.addtile(tileList.getEarthape());
            deck.addtile(tileList.getScaricheri());
            deck.addtile(tileList.getDedelish());
            deck.addtile(tileList.getFlamba());
            deck.addtile(tileList.getMounspike());
            deck.addtile(tileList.getRaptakid());
            
            deck.addtile(tileList.getDedelish());
            deck.addtile(tileList.getChimleaf());
            deck.addtile(tileList.getParacoon());
            deck.addtile(tileList.getLief());
            deck.addtile(tileList.getRaptosky());
            deck.addtile(tileList.getMounspike());
            deck.addtile(tileList.getParamantis());
            deck.addtile(tileList.getPetaslam());
            deck.addtile(tileList.getMontike());


            enemies[13] = new Enemy(deck, 2, 400, arenaTexs[1], cD.getDialogs()[13], songs[1]);//Kind 14
        }
        /// <summary>
        /// Eight getters twice; Duskhound and Embasaur once each, 16+2=18.
        /// </summary>
        public void setNovaDeck()
        {
            Deck deck = new Deck();

            deck.addtile(tileList.getDuskhound());
            deck.addtile(tileList.getRapiwolf());
            deck.addtile(tileList.getPoshade());
            deck.addtile(tileList.getTerra());
            deck.addtile(tileList.getPyrosaur());
            deck.addtile(tileList.getDrastaram());
            deck.addtile(tileList.getDusktike());
            deck.addtile(tileList.getFantoshade());
            deck.addtile(tileList.getEmbasaur());
            
            deck.addtile(tileList.getLazidult());
            deck.addtile(tileList.getPyrosaur());
            deck.addtile(tileList.getDusktike());
            deck.addtile(tileList.getDrastaram());
            deck.addtile(tileList.getPoshade());
            deck.addtile(tileList.getLazidult());
            deck.addtile(tileList.getRapiwolf());
            deck.addtile(tileList.getTerra());
            deck.addtile(tileList.getFantoshade());

            enemies[14] = new Enemy(deck, 2, 500, arenaTexs[1], cD.getDialogs()[14], songs[1]);//Kind 15
        }
        /// <summary>
        /// Eight getters twice; Dracoda and Dromine once each, 16+2=18.
        /// </summary>
        public void setAadenDeck()
        {
            Deck deck = new Deck();

            deck.addtile(tileList.getDrastaram());
            deck.addtile(tileList.getRabbidusk());
            deck.addtile(tileList.getHareglade());
            deck.addtile(tileList.getTerra());
            deck.addtile(tileList.getDracoda());
            deck.addtile(tileList.getGeckasaur());
            deck.addtile(tileList.getIgniavis());
            deck.addtile(tileList.getTerra());
            deck.addtile(tileList.getMuskashroom());
            
            deck.addtile(tileList.getBagyst());
            deck.addtile(tileList.getDromine());
            deck.addtile(tileList.getHareglade());
            deck.addtile(tileList.getIgniavis());
            deck.addtile(tileList.getRabbidusk());
            deck.addtile(tileList.getGeckasaur());
            deck.addtile(tileList.getBagyst());
            deck.addtile(tileList.getMuskashroom());
            deck.addtile(tileList.getDrastaram());

            enemies[15] = new Enemy(deck, 2, 650, arenaTexs[7], cD.getDialogs()[15], songs[7]);//Kind 16
        }
        /// <summary>
        /// The second run of nine adds repeats the first exactly, in the same order, so each of the
        /// nine getters is called twice.
        /// </summary>
        public void setLandonDeck()
        {
            Deck deck = new Deck();

            deck.addtile(tileList.getRabbidusk());
            deck.addtile(tileList.getGeckasaur());
            deck.addtile(tileList.getHornoceros());
            deck.addtile(tileList.getScorchakin());
            deck.addtile(tileList.getKangacharge());
            deck.addtile(tileList.getBabawawa());
            deck.addtile(tileList.getDiamon());
            deck.addtile(tileList.getFairde());
            deck.addtile(tileList.getEarthon());
            
            deck.addtile(tileList.getRabbidusk());
            deck.addtile(tileList.getGeckasaur());
            deck.addtile(tileList.getHornoceros());
            deck.addtile(tileList.getScorchakin());
            deck.addtile(tileList.getKangacharge());
            deck.addtile(tileList.getBabawawa());
            deck.addtile(tileList.getDiamon());
            deck.addtile(tileList.getFairde());
            deck.addtile(tileList.getEarthon());

            enemies[16] = new Enemy(deck, 2, 800, arenaTexs[3], cD.getDialogs()[16], songs[3]);//Kind 17
        }
        /// <summary>
        /// Seven getters twice (Scorchakin, Lizobeast, Stratagon, Duskhound, Mountig, Lectaragon,
        /// Fantoshade) and four once, 14+4=18.
        /// </summary>
        public void setRickardDeck()
        {
            Deck deck = new Deck();

            deck.addtile(tileList.getScorchakin());
            deck.addtile(tileList.getLizobeast());
            deck.addtile(tileList.getStratagon());
            deck.addtile(tileList.getDuskhound());
            deck.addtile(tileList.getMountig());
            deck.addtile(tileList.getLectaragon());
            deck.addtile(tileList.getBlazago());
            deck.addtile(tileList.getStegacendo());
            deck.addtile(tileList.getDuskhound());
            
            deck.addtile(tileList.getFantoshade());
            deck.addtile(tileList.getLizobeast());
            deck.addtile(tileList.getStratagon());
            deck.addtile(tileList.getLectaragon());
            deck.addtile(tileList.getMountig());
            deck.addtile(tileList.getFantoshade());
            deck.addtile(tileList.getLokamor());
            deck.addtile(tileList.getRaptosky());
            deck.addtile(tileList.getScorchakin());

            enemies[17] = new Enemy(deck, 2, 1000, arenaTexs[1], cD.getDialogs()[17], songs[1]);//Kind 18
        }
        /// <summary>
        /// Shares eight of setLandonDeck's nine getters (all but Earthon) and adds Silvapray,
        /// Aquaragon and Centenamon. Geckasaur, Scorchakin, Kangacharge, Fairde, Aquaragon and
        /// Centenamon appear twice, 12+6=18.
        /// </summary>
        public void setEvilLandon()
        {
            Deck deck = new Deck();

            deck.addtile(tileList.getRabbidusk());
            deck.addtile(tileList.getSilvapray());
            deck.addtile(tileList.getDuskhound());
            deck.addtile(tileList.getGeckasaur());
            deck.addtile(tileList.getHornoceros());
            deck.addtile(tileList.getScorchakin());
            deck.addtile(tileList.getKangacharge());
            deck.addtile(tileList.getFairde());
            deck.addtile(tileList.getGeckasaur());
            
            deck.addtile(tileList.getScorchakin());
            deck.addtile(tileList.getKangacharge());
            deck.addtile(tileList.getBabawawa());
            deck.addtile(tileList.getDiamon());
            deck.addtile(tileList.getFairde());
            deck.addtile(tileList.getAquaragon());
            deck.addtile(tileList.getAquaragon());
            deck.addtile(tileList.getCentenamon());
            deck.addtile(tileList.getCentenamon());

            // The largest last argument, 2000, and the only slot pairing different arena and song
            // indices, arenaTexs[8] with songs[1].
            enemies[18] = new Enemy(deck, 2, 2000, arenaTexs[8], cD.getDialogs()[18], songs[1]);//Kind 19
        }
    }

    /// <summary>
    /// A marker sprite whose vertical offset swings around a base position; each Draw call advances
    /// the swing by one step.
    /// </summary>
    class BattlegroundsMenuIcon
    {
        /// <summary>
        /// Added to position.Y at draw time, so the base position itself never moves while bobbing.
        /// </summary>
        private float offSet = 0;
        private Texture2D tex;
        private Vector2 position;
        /// <summary>
        /// True while offSet is falling, which draws the sprite higher, since screen Y grows
        /// downward.
        /// </summary>
        private bool up = false;
        /// <summary>
        /// Starts at (200, 378), the same spot SetIcon(0) picks.
        /// </summary>
        public BattlegroundsMenuIcon(Texture2D tex)
        {
            this.tex = tex;
            position = new Vector2(200, 378);
        }
        public BattlegroundsMenuIcon(Texture2D tex, Vector2 position)
        {
            this.tex = tex;
            this.position = position;
        }
        /// <summary>
        /// 0, 1 and 2 pick fixed spots; any other value keeps the current position but still resets
        /// the bob to zero.
        /// </summary>
        public void SetIcon(int num)
        {
            if (num == 0)
                position = new Vector2(200, 378);
            else if (num == 1)
                position = new Vector2(396, 407);
            else if (num == 2)
                position = new Vector2(590, 378);
            offSet = 0;
        }

        /// <summary>
        /// Also restarts the bob at zero, so a moved icon begins its swing from its base.
        /// </summary>
        public void SetIcon(Vector2 position)
        {
            this.position = position;
            offSet = 0;
        }
        /// <summary>
        /// Steps 1.9 per call and flips direction once past ±10. From 0 moving down it reaches 11.4
        /// after six steps, then falls twelve steps to about -11.4 and climbs back, so the swing
        /// spans about 22.8 pixels over 24 calls.
        /// </summary>
        public void UpdateOffset()
        {
            if (up)
            {
                offSet -= 1.9f;
                if (offSet < -10)
                    up = false;
            }
            else
            {
                offSet += 1.9f;
                if (offSet > 10)
                    up = true;
            }
        }
        /// <summary>
        /// Advances the bob on every call, so drawing twice in one frame doubles the speed.
        /// </summary>
        public void Draw(SpriteBatch sb)
        {
            UpdateOffset();
            // Draws only the 10×25 region at the texture's top-left corner.
            sb.Draw(tex, new Vector2(position.X, position.Y + offSet), new Rectangle(0, 0, 10, 25), Color.White);
        }
        /// <summary>
        /// Places the icon at y = 345 and x = 205, 393 or 582 for num 0, 1 or 2; any other num
        /// draws at the last position set.
        /// </summary>
        public void Draw(SpriteBatch sb, int num)
        {
            int y = 345;
            int xOffSet = 70;
            if (num == 0)
                position = new Vector2(135 + xOffSet, y);
            else if (num == 1)
                position = new Vector2(323 + xOffSet, y);
            else if (num == 2)
                position = new Vector2(512 + xOffSet, y);
            UpdateOffset();
            sb.Draw(tex, new Vector2(position.X, position.Y + offSet), new Rectangle(0, 0, 10, 25), Color.White);
        }

    }
}
