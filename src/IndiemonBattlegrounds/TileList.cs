/*
 * Builds game tile objects for a fixed roster of named creatures. A caller constructs TileList
 * once with a creature texture array, a spike texture array, a single base tile texture and an
 * element texture array. After that it either calls FindTile with a name or calls one of the
 * per-creature get methods directly. Each get method creates a fresh IndiemonTile from hard-coded
 * values: the name, a four-entry int array, an element string, one creature texture chosen by a
 * fixed index, the shared textures, and a trailing integer. Nothing is cached, so each call
 * returns a new object, and the stored arrays are only read, never written, after construction.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Sample
{
    /// <summary>
    /// Works as a positional lookup table with two index contracts that the caller's arrays must
    /// honour. The creature texture index equals the method's alphabetical position, running 0 to
    /// 163. The element texture index follows the element string: Leaf 0, Flame 1, Thunder 2,
    /// Shadow 3, Air 4, Stone 5, Neutral 6, Aqua 7. If the arrays are loaded in a different order,
    /// tiles get the wrong pictures, and no error is raised.
    /// </summary>
    class TileList
    {

        /// <summary>
        /// Indexed by the get methods from 0 through 163 in the alphabetical order of creature
        /// names, so it must hold at least 164 textures or the later getters throw
        /// IndexOutOfRangeException.
        /// </summary>
        private Texture2D[] indiemonTexs;
        /// <summary>
        /// Passed whole to every tile rather than indexed, so each tile receives the same array
        /// reference that was given to the constructor.
        /// </summary>
        private Texture2D[] spikeTex;
        /// <summary>
        /// Must hold at least 8 entries, because the getters index it from 0 to 7, one slot per
        /// element string, with Aqua using slot 7.
        /// </summary>
        private Texture2D[] tileElementTex;
        /// <summary>
        /// The one texture handed unchanged to every tile, whatever its element or creature.
        /// </summary>
        private Texture2D tileTex;

        /// <summary>
        /// Stores the four references without checking them. A null or too-short array does not
        /// fail here; it fails later, inside whichever get method first indexes it. For example, a
        /// 100-entry creature array still lets getNaipup (index 99) work, but getNimbastorm (index
        /// 100) throws.
        /// </summary>
        public TileList(Texture2D[] indiemonTexs, Texture2D[] spikeTex, Texture2D tileTex, Texture2D[] tileElementTex)
        {
            // Only the reference is kept, so if the caller later replaces an element of its own
            // array, tiles built after that point pick up the replacement texture.
            this.indiemonTexs = indiemonTexs;
            this.spikeTex = spikeTex;
            this.tileTex = tileTex;
            this.tileElementTex = tileElementTex;
        }

        /// <summary>
        /// Maps a creature name to its tile by testing it against each known name in alphabetical
        /// order, with one branch per get method. It returns from the first match and falls back to
        /// the Absor tile when nothing matches. Every call builds a new tile, so two lookups of the
        /// same name give two separate objects.
        /// </summary>
        public IndiemonTile FindTile(String name)
        {
            // string.Equals is ordinal and case-sensitive, so "absor" or "Absor " with a trailing
            // space fail every test. A null name throws NullReferenceException on this first call
            // instead of reaching the fallback. The cost is linear in alphabetical position:
            // "Absor" matches on the first comparison, while "Zany" needs all 164. A new creature
            // needs both a branch here and a get method; without the branch, its name silently
            // yields Absor.
            if (name.Equals("Absor"))
                return getAbsor();
            else if (name.Equals("Anchetomb"))
                return getAnchetomb();
            else if (name.Equals("Aniwind"))
                return getAniwind();
            else if (name.Equals("Antect"))
                return getAntect();
            else if (name.Equals("Aquaragon"))
                return getAquaragon();
            else if (name.Equals("Arbamor"))
                return getArbamor();
            else if (name.Equals("Armahive"))
                return getArmahive();
            else if (name.Equals("Armarat"))
                return getArmarat();
            else if (name.Equals("Babawawa"))
                return getBabawawa();
            else if (name.Equals("Babooz"))
                return getBabooz();
            else if (name.Equals("Bagyst"))
                return getBagyst();
            else if (name.Equals("Batomb"))
                return getBatomb();
            else if (name.Equals("Battafang"))
                return getBattafang();
            else if (name.Equals("Blazago"))
                return getBlazago();
            else if (name.Equals("Blazar"))
                return getBlazar();
            else if (name.Equals("Bouldeer"))
                return getBouldeer();
            else if (name.Equals("Bunnidusk"))
                return getBunnidusk();
            else if (name.Equals("Centenamon"))
                return getCentenamon();
            else if (name.Equals("Chimleaf"))
                return getChimleaf();
            else if (name.Equals("Cole"))
                return getCole();
            else if (name.Equals("Cresafeline"))
                return getCresafeline();
            else if (name.Equals("Cresakitten"))
                return getCresakitten();
            else if (name.Equals("Crustaver"))
                return getCrustaver();
            else if (name.Equals("Dedelish"))
                return getDedelish();
            else if (name.Equals("Dewrana"))
                return getDewrana();
            else if (name.Equals("Diamon"))
                return getDiamon();
            else if (name.Equals("Dracoda"))
                return getDracoda();
            else if (name.Equals("Drastaram"))
                return getDrastaram();
            else if (name.Equals("Dromine"))
                return getDromine();
            else if (name.Equals("Duskhound"))
                return getDuskhound();
            else if (name.Equals("Dusktike"))
                return getDusktike();
            else if (name.Equals("Dux"))
                return getDux();
            else if (name.Equals("Earthape"))
                return getEarthape();
            else if (name.Equals("Earthon"))
                return getEarthon();
            else if (name.Equals("Elecama"))
                return getElecama();
            else if (name.Equals("Electaroo"))
                return getElectaroo();
            else if (name.Equals("Elefantis"))
                return getElefantis();
            else if (name.Equals("Elemoss"))
                return getElemoss();
            else if (name.Equals("Embasaur"))
                return getEmbasaur();
            else if (name.Equals("Exo"))
                return getExo();
            else if (name.Equals("Exocade"))
                return getExocade();
            else if (name.Equals("Fairde"))
                return getFairde();
            else if (name.Equals("Fantoshade"))
                return getFantoshade();
            else if (name.Equals("Ferracharge"))
                return getFerracharge();
            else if (name.Equals("Flamba"))
                return getFlamba();
            else if (name.Equals("Flaroose"))
                return getFlaroose();
            else if (name.Equals("Flobear"))
                return getFlobear();
            else if (name.Equals("Flocub"))
                return getFlocub();
            else if (name.Equals("Florasaur"))
                return getFlorasaur();
            else if (name.Equals("Foliaten"))
                return getFoliaten();
            else if (name.Equals("Folja"))
                return getFolja();
            else if (name.Equals("Forhino"))
                return getForhino();
            else if (name.Equals("Geckalf"))
                return getGeckalf();
            else if (name.Equals("Geckasaur"))
                return getGeckasaur();
            else if (name.Equals("Hareade"))
                return getHareade();
            else if (name.Equals("Hareglade"))
                return getHareglade();
            else if (name.Equals("Hawx"))
                return getHawx();
            else if (name.Equals("Heatrakin"))
                return getHeatrakin();
            else if (name.Equals("Herma"))
                return getHerma();
            else if (name.Equals("Higlet"))
                return getHiglet();
            else if (name.Equals("Hopper"))
                return getHopper();
            else if (name.Equals("Hornoceros"))
                return getHornoceros();
            else if (name.Equals("Humadro"))
                return getHumadro();
            else if (name.Equals("Icix"))
                return getIcix();
            else if (name.Equals("Igniavis"))
                return getIgniavis();
            else if (name.Equals("Infamutt"))
                return getInfamutt();
            else if (name.Equals("Inferhound"))
                return getInferhound();
            else if (name.Equals("Iris"))
                return getIris();
            else if (name.Equals("Kangacharge"))
                return getKangacharge();
            else if (name.Equals("Kangapunch"))
                return getKangapunch();
            else if (name.Equals("Karachimp"))
                return getKarachimp();
            else if (name.Equals("Kitiplant"))
                return getKitiplant();
            else if (name.Equals("Lazidult"))
                return getLazidult();
            else if (name.Equals("Lazoth"))
                return getLazoth();
            else if (name.Equals("Lectaeel"))
                return getLectaeel();
            else if (name.Equals("Lectaragon"))
                return getLectaragon();
            else if (name.Equals("Lief"))
                return getLief();
            else if (name.Equals("Lizazo"))
                return getLizazo();
            else if (name.Equals("Lizobeast"))
                return getLizobeast();
            else if (name.Equals("Lizoflash"))
                return getLizoflash();
            else if (name.Equals("Lokamor"))
                return getLokamor();
            else if (name.Equals("Lokie"))
                return getLokie();
            else if (name.Equals("Malastone"))
                return getMalastone();
            else if (name.Equals("Marlux"))
                return getMarlux();
            else if (name.Equals("Mechashade"))
                return getMechashade();
            else if (name.Equals("Medioso"))
                return getMedioso();
            else if (name.Equals("Medobear"))
                return getMedobear();
            else if (name.Equals("Meku"))
                return getMeku();
            else if (name.Equals("Miki"))
                return getMiki();
            else if (name.Equals("Mireram"))
                return getMireram();
            else if (name.Equals("Moltarock"))
                return getMoltarock();
            else if (name.Equals("Montike"))
                return getMontike();
            else if (name.Equals("Mounspike"))
                return getMounspike();
            else if (name.Equals("Mountig"))
                return getMountig();
            else if (name.Equals("Muskashroom"))
                return getMuskashroom();
            else if (name.Equals("Mythoblaze"))
                return getMythoblaze();
            else if (name.Equals("Mythoshock"))
                return getMythoshock();
            else if (name.Equals("Mythosplash"))
                return getMythosplash();
            else if (name.Equals("Naipuma"))
                return getNaipuma();
            else if (name.Equals("Naipup"))
                return getNaipup();
            else if (name.Equals("Nimbastorm"))
                return getNimbastorm();
            else if (name.Equals("Nimbazap"))
                return getNimbazap();
            else if (name.Equals("Nimgon"))
                return getNimgon();
            else if (name.Equals("Opasaur"))
                return getOpasaur();
            else if (name.Equals("Opticeps"))
                return getOpticeps();
            else if (name.Equals("Optogo"))
                return getOptogo();
            else if (name.Equals("Oso"))
                return getOso();
            else if (name.Equals("Owlastar"))
                return getOwlastar();
            else if (name.Equals("Panisquid"))
                return getPanisquid();
            else if (name.Equals("Paracoon"))
                return getParacoon();
            else if (name.Equals("Paramantis"))
                return getParamantis();
            else if (name.Equals("Paravine"))
                return getParavine();
            else if (name.Equals("Penbomb"))
                return getPenbomb();
            else if (name.Equals("Penguissle"))
                return getPenguissle();
            else if (name.Equals("Pentula"))
                return getPentula();
            else if (name.Equals("Pesleaf"))
                return getPesleaf();
            else if (name.Equals("Petaslam"))
                return getPetaslam();
            else if (name.Equals("Petihop"))
                return getPetihop();
            else if (name.Equals("Platibolt"))
                return getPlatibolt();
            else if (name.Equals("Platistorm"))
                return getPlatistorm();
            else if (name.Equals("Porlume"))
                return getPorlume();
            else if (name.Equals("Poshade"))
                return getPoshade();
            else if (name.Equals("Pyramal"))
                return getPyramal();
            else if (name.Equals("Pyrosaur"))
                return getPyrosaur();
            else if (name.Equals("Rabbidusk"))
                return getRabbidusk();
            else if (name.Equals("Rapiwolf"))
                return getRapiwolf();
            else if (name.Equals("Raptakid"))
                return getRaptakid();
            else if (name.Equals("Raptosky"))
                return getRaptosky();
            else if (name.Equals("Ravacub"))
                return getRavacub();
            else if (name.Equals("Ravagrizz"))
                return getRavagrizz();
            else if (name.Equals("Rosario"))
                return getRosario();
            else if (name.Equals("Rubavem"))
                return getRubavem();
            else if (name.Equals("Rubem"))
                return getRubem();
            else if (name.Equals("Scaricheri"))
                return getScaricheri();
            else if (name.Equals("Scorchakin"))
                return getScorchakin();
            else if (name.Equals("Scorpiler"))
                return getScorpiler();
            else if (name.Equals("Seaweed"))
                return getSeaweed();
            else if (name.Equals("Shadavus"))
                return getShadavus();
            else if (name.Equals("Shattum"))
                return getShattum();
            else if (name.Equals("Shellshock"))
                return getShellshock();
            else if (name.Equals("Silvapray"))
                return getSilvapray();
            else if (name.Equals("Spira"))
                return getSpira();
            else if (name.Equals("Spiratomb"))
                return getSpiratomb();
            else if (name.Equals("Steamander"))
                return getSteamander();
            else if (name.Equals("Stegacendo"))
                return getStegacendo();
            else if (name.Equals("Stonasaur"))
                return getStonasaur();
            else if (name.Equals("Storopo"))
                return getStoropo();
            else if (name.Equals("Stratagon"))
                return getStratagon();
            else if (name.Equals("Stravolc"))
                return getStravolc();
            else if (name.Equals("Swadusk"))
                return getSwadusk();
            else if (name.Equals("Tedabear"))
                return getTedabear();
            else if (name.Equals("Terra"))
                return getTerra();
            else if (name.Equals("Toishock"))
                return getToishock();
            else if (name.Equals("Toxiskunk"))
                return getToxiskunk();
            else if (name.Equals("Trimite"))
                return getTrimite();
            else if (name.Equals("Trixa"))
                return getTrixa();
            else if (name.Equals("Unicorn"))
                return getUnicorn();
            else if (name.Equals("Varleaf"))
                return getVarleaf();
            else if (name.Equals("Volcuris"))
                return getVolcuris();
            else if (name.Equals("Voltabee"))
                return getVoltabee();
            else if (name.Equals("Walake"))
                return getWalake();
            else if (name.Equals("Whirtle"))
                return getWhirtle();
            else if (name.Equals("Zanijest"))
                return getZanijest();
            else if (name.Equals("Zany"))
                return getZany();
            else
                return getAbsor();
        }

        /// <summary>
        /// Doubles as the FindTile fallback, so any unrecognised name produces this tile. It takes
        /// creature texture 0, and element texture 6 is the slot paired with the "Neutral" string
        /// in every entry of this list.
        /// </summary>
        public IndiemonTile getAbsor()
        {
            return new IndiemonTile("Absor", new int[] { -2, -2, 0, 0 }, "Neutral", indiemonTexs[0], spikeTex, tileTex, tileElementTex[6], 25);
        }

        /// <summary>
        /// Index 1 follows straight on from Absor. Because positions are alphabetical, inserting a
        /// new creature in the middle would mean renumbering every later index here and reordering
        /// the texture array to match.
        /// </summary>
        public IndiemonTile getAnchetomb()
        {
            return new IndiemonTile("Anchetomb", new int[] { 2, -3, 1, -2 }, "Stone", indiemonTexs[1], spikeTex, tileTex, tileElementTex[5], 125);
        }

        /// <summary>
        /// "Air" tiles always use element texture 4. The element string and the texture index are
        /// passed separately, so changing one without the other gives a tile whose name and picture
        /// disagree.
        /// </summary>
        public IndiemonTile getAniwind()
        {
            return new IndiemonTile("Aniwind", new int[] { -2, -2, -1, -1 }, "Air", indiemonTexs[2], spikeTex, tileTex, tileElementTex[4], 75);
        }

        /// <summary>
        /// Shares element slot 6 with the other "Neutral" entries.
        /// </summary>
        public IndiemonTile getAntect()
        {
            return new IndiemonTile("Antect", new int[] { 1, 2, 0, 1 }, "Neutral", indiemonTexs[3], spikeTex, tileTex, tileElementTex[6], 30);
        }
        
        /// <summary>
        /// Its trailing 300 ties with Lizobeast for the highest trailing value in the list, and its
        /// four entries of 4 are the largest array values used anywhere. "Aqua" takes element slot
        /// 7, the last slot, which is why the element array needs at least 8 textures.
        /// </summary>
        public IndiemonTile getAquaragon()
        {
            return new IndiemonTile("Aquaragon", new int[] { 4, 4, 4, 4 }, "Aqua", indiemonTexs[4], spikeTex, tileTex, tileElementTex[7], 300);
        }

        /// <summary>
        /// "Leaf" maps to element slot 0, the first entry of the element array.
        /// </summary>
        public IndiemonTile getArbamor()
        {
            return new IndiemonTile("Arbamor", new int[] { -1, 1, -2, 1 }, "Leaf", indiemonTexs[5], spikeTex, tileTex, tileElementTex[0], 35);
        }
        
        /// <summary>
        /// Same array values as Humadro and Lazidult ({-2, 1, -1, 1}), but a different element and
        /// trailing value, so equal arrays do not make equal tiles.
        /// </summary>
        public IndiemonTile getArmahive()
        {
            return new IndiemonTile("Armahive", new int[] { -2, 1, -1, 1 }, "Stone", indiemonTexs[6], spikeTex, tileTex, tileElementTex[5], 30);
        }
        
        /// <summary>
        /// A "Stone" entry, which like all Stone tiles uses element slot 5.
        /// </summary>
        public IndiemonTile getArmarat()
        {
            return new IndiemonTile("Armarat", new int[] { -2, 0, 0, -2 }, "Stone", indiemonTexs[7], spikeTex, tileTex, tileElementTex[5], 10);
        }

        /// <summary>
        /// Creature index 8, the first of the B names.
        /// </summary>
        public IndiemonTile getBabawawa()
        {
            return new IndiemonTile("Babawawa", new int[] { -2, 2, 3, 1 }, "Aqua", indiemonTexs[8], spikeTex, tileTex, tileElementTex[7], 100);
        }

        public IndiemonTile getBabooz()
        {
            return new IndiemonTile("Babooz", new int[] { -1, 1, 2, 0 }, "Aqua", indiemonTexs[9], spikeTex, tileTex, tileElementTex[7], 25);
        }

        /// <summary>
        /// Packs its whole non-zero value into the third entry, the same pattern Dromine uses with
        /// a different element.
        /// </summary>
        public IndiemonTile getBagyst()
        {
            return new IndiemonTile("Bagyst", new int[] { 0, 0, 4, 0 }, "Neutral", indiemonTexs[10], spikeTex, tileTex, tileElementTex[6], 80);
        }
        
        public IndiemonTile getBatomb()
        {
            return new IndiemonTile("Batomb", new int[] { 1, -2, 1, -2 }, "Stone", indiemonTexs[11], spikeTex, tileTex, tileElementTex[5], 25);
        }
        
        /// <summary>
        /// Same {1, 1, 1, 1} array as Kangapunch, yet its trailing value is 5 against 40, so the
        /// trailing integer is set per creature and does not follow from the array. "Shadow" uses
        /// element slot 3.
        /// </summary>
        public IndiemonTile getBattafang()
        {
            return new IndiemonTile("Battafang", new int[] { 1, 1, 1, 1 }, "Shadow", indiemonTexs[12], spikeTex, tileTex, tileElementTex[3], 5);
        }

        /// <summary>
        /// "Flame" tiles take element slot 1.
        /// </summary>
        public IndiemonTile getBlazago()
        {
            return new IndiemonTile("Blazago", new int[] { -1, 3, -1, 3 }, "Flame", indiemonTexs[13], spikeTex, tileTex, tileElementTex[1], 130);
        }

        /// <summary>
        /// Has the same array and trailing value (60) as Dedelish. The two tiles differ only in
        /// name, creature texture, and element (Flame, slot 1, versus Leaf, slot 0).
        /// </summary>
        public IndiemonTile getBlazar()
        {
            return new IndiemonTile("Blazar", new int[] { 0, 2, 2, 0 }, "Flame", indiemonTexs[14], spikeTex, tileTex, tileElementTex[1], 60);
        }
        
        public IndiemonTile getBouldeer()
        {
            return new IndiemonTile("Bouldeer", new int[] { 0, -2, 1, -1 }, "Stone", indiemonTexs[15], spikeTex, tileTex, tileElementTex[5], 35);
        }
        
        public IndiemonTile getBunnidusk()
        {
            return new IndiemonTile("Bunnidusk", new int[] { 2, -1, -1, 2 }, "Shadow", indiemonTexs[16], spikeTex, tileTex, tileElementTex[3], 40);
        }

        /// <summary>
        /// Its first entry of -4 is the lowest array value in the list, shared with Malastone,
        /// Mountig and Opasaur. Across all entries, array values stay between -4 and 4.
        /// </summary>
        public IndiemonTile getCentenamon()
        {
            return new IndiemonTile("Centenamon", new int[] { -4, 3, -2, 2 }, "Neutral", indiemonTexs[17], spikeTex, tileTex, tileElementTex[6], 180);
        }

        public IndiemonTile getChimleaf()
        {
            return new IndiemonTile("Chimleaf", new int[] { 1, 1, 0, 0 }, "Leaf", indiemonTexs[18], spikeTex, tileTex, tileElementTex[0], 10);
        }
        
        /// <summary>
        /// An all-zero array with trailing value 5, identical in numbers to Marlux apart from
        /// element (Stone, slot 5, versus Aqua, slot 7).
        /// </summary>
        public IndiemonTile getCole()
        {
            return new IndiemonTile("Cole", new int[] { 0, 0, 0, 0 }, "Stone", indiemonTexs[19], spikeTex, tileTex, tileElementTex[5], 5);
        }
        
        public IndiemonTile getCresafeline()
        {
            return new IndiemonTile("Cresafeline", new int[] { 1, -2, -1, 2 }, "Shadow", indiemonTexs[20], spikeTex, tileTex, tileElementTex[3], 65);
        }
        
        /// <summary>
        /// Index 21 directly follows Cresafeline at 20, keeping the alphabetical numbering
        /// unbroken.
        /// </summary>
        public IndiemonTile getCresakitten()
        {
            return new IndiemonTile("Cresakitten", new int[] { 1, 0, 0, 0 }, "Shadow", indiemonTexs[21], spikeTex, tileTex, tileElementTex[3], 10);
        }

        public IndiemonTile getCrustaver()
        {
            return new IndiemonTile("Crustaver", new int[] { -2, 3, 0, 0 }, "Aqua", indiemonTexs[22], spikeTex, tileTex, tileElementTex[7], 100);
        }
        
        public IndiemonTile getDedelish()
        {
            return new IndiemonTile("Dedelish", new int[] { 0, 2, 2, 0 }, "Leaf", indiemonTexs[23], spikeTex, tileTex, tileElementTex[0], 60);
        }
        
        public IndiemonTile getDewrana()
        {
            return new IndiemonTile("Dewrana", new int[] { 1, 1, 1, 2 }, "Aqua", indiemonTexs[24], spikeTex, tileTex, tileElementTex[7], 35);
        }

        /// <summary>
        /// Index 25 with element slot 5. Stone entries are spread across the alphabet, so element
        /// slots do not follow creature index order.
        /// </summary>
        public IndiemonTile getDiamon()
        {
            return new IndiemonTile("Diamon", new int[] { 2, -3, 2, 1 }, "Stone", indiemonTexs[25], spikeTex, tileTex, tileElementTex[5], 150);
        }
        
        public IndiemonTile getDracoda()
        {
            return new IndiemonTile("Dracoda", new int[] { 0, 1, -1, 1 }, "Flame", indiemonTexs[26], spikeTex, tileTex, tileElementTex[1], 15);
        }
        
        public IndiemonTile getDrastaram()
        {
            return new IndiemonTile("Drastaram", new int[] { 0, 1, 2, 1 }, "Neutral", indiemonTexs[27], spikeTex, tileTex, tileElementTex[6], 40);
        }
        
        public IndiemonTile getDromine()
        {
            return new IndiemonTile("Dromine", new int[] { 0, 1, 4, 0 }, "Stone", indiemonTexs[28], spikeTex, tileTex, tileElementTex[5], 80);
        }
        
        /// <summary>
        /// One of the few entries with no negative or zero value and a trailing value of 200 or
        /// more.
        /// </summary>
        public IndiemonTile getDuskhound()
        {
            return new IndiemonTile("Duskhound", new int[] { 3, 2, 3, 4 }, "Shadow", indiemonTexs[29], spikeTex, tileTex, tileElementTex[3], 200);
        }
        
        public IndiemonTile getDusktike()
        {
            return new IndiemonTile("Dusktike", new int[] { 0, 0, 2, 0 }, "Shadow", indiemonTexs[30], spikeTex, tileTex, tileElementTex[3], 30);
        }
        
        /// <summary>
        /// Index 31, the last of the D names. The following Earthape entry continues at 32.
        /// </summary>
        public IndiemonTile getDux()
        {
            return new IndiemonTile("Dux", new int[] { 0, 0, 0, 1 }, "Shadow", indiemonTexs[31], spikeTex, tileTex, tileElementTex[3], 5);
        }

        public IndiemonTile getEarthape()
        {
            return new IndiemonTile("Earthape", new int[] { 3, 1, -2, 2 }, "Leaf", indiemonTexs[32], spikeTex, tileTex, tileElementTex[0], 160);
        }
        
        public IndiemonTile getEarthon()
        {
            return new IndiemonTile("Earthon", new int[] { 2, 2, -2, 1 }, "Stone", indiemonTexs[33], spikeTex, tileTex, tileElementTex[5], 90);
        }
        
        /// <summary>
        /// "Thunder" tiles take element slot 2. Electaroo has the same element and trailing value
        /// (40) and differs only in the third array entry (2 instead of 1).
        /// </summary>
        public IndiemonTile getElecama()
        {
            return new IndiemonTile("Elecama", new int[] { 1, -2, 1, 1 }, "Thunder", indiemonTexs[34], spikeTex, tileTex, tileElementTex[2], 40);
        }
        
        public IndiemonTile getElectaroo()
        {
            return new IndiemonTile("Electaroo", new int[] { 1, -2, 2, 1 }, "Thunder", indiemonTexs[35], spikeTex, tileTex, tileElementTex[2], 40);
        }
        
        public IndiemonTile getElefantis()
        {
            return new IndiemonTile("Elefantis", new int[] { 3, 2, 2, 1 }, "Stone", indiemonTexs[36], spikeTex, tileTex, tileElementTex[5], 215);
        }
        
        /// <summary>
        /// A trailing value of 200 with mostly negative array values, which shows the trailing
        /// integer is not a sum of the array (that sum here is -5).
        /// </summary>
        public IndiemonTile getElemoss()
        {
            return new IndiemonTile("Elemoss", new int[] { -3, 2, -2, -2 }, "Leaf", indiemonTexs[37], spikeTex, tileTex, tileElementTex[0], 200);
        }
        
        public IndiemonTile getEmbasaur()
        {
            return new IndiemonTile("Embasaur", new int[] { 1, 1, 1, 2 }, "Flame", indiemonTexs[38], spikeTex, tileTex, tileElementTex[1], 50);
        }
        
        /// <summary>
        /// Exo and Exocade sit at consecutive indices 39 and 40 because their names sort next to
        /// each other.
        /// </summary>
        public IndiemonTile getExo()
        {
            return new IndiemonTile("Exo", new int[] { 0, -2, -1, 0 }, "Shadow", indiemonTexs[39], spikeTex, tileTex, tileElementTex[3], 30);
        }
        
        public IndiemonTile getExocade()
        {
            return new IndiemonTile("Exocade", new int[] { 0, -3, -2, 1 }, "Shadow", indiemonTexs[40], spikeTex, tileTex, tileElementTex[3], 85);
        }

        public IndiemonTile getFairde()
        {
            return new IndiemonTile("Fairde", new int[] { 1, 3, 1, 2 }, "Air", indiemonTexs[41], spikeTex, tileTex, tileElementTex[4], 100);
        }
        
        /// <summary>
        /// Shares the Shadow slot 3 with Battafang, though the array values and the trailing value
        /// (185 against 5) are far apart.
        /// </summary>
        public IndiemonTile getFantoshade()
        {
            return new IndiemonTile("Fantoshade", new int[] { 3, 2, 1, 2 }, "Shadow", indiemonTexs[42], spikeTex, tileTex, tileElementTex[3], 185);
        }
        
        public IndiemonTile getFerracharge()
        {
            return new IndiemonTile("Ferracharge", new int[] { 1, 0, 0, 1 }, "Thunder", indiemonTexs[43], spikeTex, tileTex, tileElementTex[2], 20);
        }
        
        public IndiemonTile getFlamba()
        {
            return new IndiemonTile("Flamba", new int[] { -1, 2, -1, 0 }, "Flame", indiemonTexs[44], spikeTex, tileTex, tileElementTex[1], 45);
        }
        
        public IndiemonTile getFlaroose()
        {
            return new IndiemonTile("Flaroose", new int[] { 2, 1, 2, 0 }, "Flame", indiemonTexs[45], spikeTex, tileTex, tileElementTex[1], 80);
        }
        
        public IndiemonTile getFlobear()
        {
            return new IndiemonTile("Flobear", new int[] { 0, 1, 2, 1 }, "Air", indiemonTexs[46], spikeTex, tileTex, tileElementTex[4], 75);
        }
        
        /// <summary>
        /// Index 47 with a single non-zero array entry in third position, the same array Kitiplant
        /// and Stravolc use.
        /// </summary>
        public IndiemonTile getFlocub()
        {
            return new IndiemonTile("Flocub", new int[] { 0, 0, 1, 0 }, "Air", indiemonTexs[47], spikeTex, tileTex, tileElementTex[4], 15);
        }
        
        /// <summary>
        /// Every array entry is negative here, yet the trailing value is 90. That pattern recurs in
        /// Spira, Spiratomb and Mountig.
        /// </summary>
        public IndiemonTile getFlorasaur()
        {
            return new IndiemonTile("Florasaur", new int[] { -2, -1, -2, -2 }, "Leaf", indiemonTexs[48], spikeTex, tileTex, tileElementTex[0], 90);
        }
        
        public IndiemonTile getFoliaten()
        {
            return new IndiemonTile("Foliaten", new int[] { 0, 0, 0, 2 }, "Leaf", indiemonTexs[49], spikeTex, tileTex, tileElementTex[0], 50);
        }

        public IndiemonTile getFolja()
        {
            return new IndiemonTile("Folja", new int[] { 1, 0, 2, 1 }, "Leaf", indiemonTexs[50], spikeTex, tileTex, tileElementTex[0], 70);
        }
        
        public IndiemonTile getForhino()
        {
            return new IndiemonTile("Forhino", new int[] { -2, 1, 2, 0 }, "Leaf", indiemonTexs[51], spikeTex, tileTex, tileElementTex[0], 85);
        }
        
        /// <summary>
        /// Same array as Hawx ({0, 2, 1, -1}) with a different element and trailing value (50
        /// against 60).
        /// </summary>
        public IndiemonTile getGeckalf()
        {
            return new IndiemonTile("Geckalf", new int[] { 0, 2, 1, -1 }, "Leaf", indiemonTexs[52], spikeTex, tileTex, tileElementTex[0], 50);
        }
        
        public IndiemonTile getGeckasaur()
        {
            return new IndiemonTile("Geckasaur", new int[] { 0, 3, 2, -2 }, "Leaf", indiemonTexs[53], spikeTex, tileTex, tileElementTex[0], 140);
        }
        
        public IndiemonTile getHareade()
        {
            return new IndiemonTile("Hareade", new int[] { 0, 1, 0, 0 }, "Leaf", indiemonTexs[54], spikeTex, tileTex, tileElementTex[0], 10);
        }

        public IndiemonTile getHareglade()
        {
            return new IndiemonTile("Hareglade", new int[] { -2, 2, 1, 1 }, "Leaf", indiemonTexs[55], spikeTex, tileTex, tileElementTex[0], 80);
        }
        
        /// <summary>
        /// Thunder slot 2 at creature index 56. Like every entry, the creature index depends only
        /// on alphabetical position, not on element.
        /// </summary>
        public IndiemonTile getHawx()
        {
            return new IndiemonTile("Hawx", new int[] { 0, 2, 1, -1 }, "Thunder", indiemonTexs[56], spikeTex, tileTex, tileElementTex[2], 60);
        }
        
        public IndiemonTile getHeatrakin()
        {
            return new IndiemonTile("Heatrakin", new int[] { 1, 0, 2, 0 }, "Flame", indiemonTexs[57], spikeTex, tileTex, tileElementTex[1], 65);
        }

        public IndiemonTile getHerma()
        {
            return new IndiemonTile("Herma", new int[] { 0, -1, -1, 0 }, "Aqua", indiemonTexs[58], spikeTex, tileTex, tileElementTex[7], 25);
        }
        
        public IndiemonTile getHiglet()
        {
            return new IndiemonTile("Higlet", new int[] { 0, -1, 1, 1 }, "Stone", indiemonTexs[59], spikeTex, tileTex, tileElementTex[5], 35);
        }
        
        /// <summary>
        /// A Leaf tile at index 60. Its array matches Porlume, Scaricheri and Toishock.
        /// </summary>
        public IndiemonTile getHopper()
        {
            return new IndiemonTile("Hopper", new int[] { 1, 0, -1, 0 }, "Leaf", indiemonTexs[60], spikeTex, tileTex, tileElementTex[0], 30);
        }

        public IndiemonTile getHornoceros()
        {
            return new IndiemonTile("Hornoceros", new int[] { 3, 2, 1, 0 }, "Leaf", indiemonTexs[61], spikeTex, tileTex, tileElementTex[0], 140);
        }
        
        public IndiemonTile getHumadro()
        {
            return new IndiemonTile("Humadro", new int[] { -2, 1, -1, 1 }, "Neutral", indiemonTexs[62], spikeTex, tileTex, tileElementTex[6], 75);
        }
        
        public IndiemonTile getIcix()
        {
            return new IndiemonTile("Icix", new int[] { 1, -1, -2, 0 }, "Aqua", indiemonTexs[63], spikeTex, tileTex, tileElementTex[7], 60);
        }
        
        /// <summary>
        /// Starts with 4, the top array value, alongside Lizobeast and Zanijest. Its trailing value
        /// of 220 is among the largest.
        /// </summary>
        public IndiemonTile getIgniavis()
        {
            return new IndiemonTile("Igniavis", new int[] { 4, 2, -2, -2 }, "Flame", indiemonTexs[64], spikeTex, tileTex, tileElementTex[1], 220);
        }
        
        public IndiemonTile getInfamutt()
        {
            return new IndiemonTile("Infamutt", new int[] { 0, 1, 0, 1 }, "Flame", indiemonTexs[65], spikeTex, tileTex, tileElementTex[1], 40);
        }
        
        public IndiemonTile getInferhound()
        {
            return new IndiemonTile("Inferhound", new int[] { 0, 3, 1, 2 }, "Flame", indiemonTexs[66], spikeTex, tileTex, tileElementTex[1], 150);
        }
        
        /// <summary>
        /// Index 67. The next entry, Kangacharge, continues at 68 because no names start with J.
        /// </summary>
        public IndiemonTile getIris()
        {
            return new IndiemonTile("Iris", new int[] { -2, 1, 1, -2 }, "Air", indiemonTexs[67], spikeTex, tileTex, tileElementTex[4], 80);
        }

        /// <summary>
        /// A trailing value of 130, which is also shared by Blazago, Malastone, Mythoblaze and
        /// several others, so this value is not unique per creature.
        /// </summary>
        public IndiemonTile getKangacharge()
        {
            return new IndiemonTile("Kangacharge", new int[] { -3, 2, 1, 2 }, "Thunder", indiemonTexs[68], spikeTex, tileTex, tileElementTex[2], 130);
        }
        
        public IndiemonTile getKangapunch()
        {
            return new IndiemonTile("Kangapunch", new int[] { 1, 1, 1, 1 }, "Neutral", indiemonTexs[69], spikeTex, tileTex, tileElementTex[6], 40);
        }
        
        public IndiemonTile getKarachimp()
        {
            return new IndiemonTile("Karachimp", new int[] { 0, 1, 1, 0 }, "Neutral", indiemonTexs[70], spikeTex, tileTex, tileElementTex[6], 40);
        }
        
        public IndiemonTile getKitiplant()
        {
            return new IndiemonTile("Kitiplant", new int[] { 0, 0, 1, 0 }, "Leaf", indiemonTexs[71], spikeTex, tileTex, tileElementTex[0], 20);
        }

        /// <summary>
        /// Lazidult's numbers match Humadro's entirely, including the Neutral slot 6, and differ
        /// only in the trailing value (60 against 75).
        /// </summary>
        public IndiemonTile getLazidult()
        {
            return new IndiemonTile("Lazidult", new int[] { -2, 1, -1, 1 }, "Neutral", indiemonTexs[72], spikeTex, tileTex, tileElementTex[6], 60);
        }
        
        public IndiemonTile getLazoth()
        {
            return new IndiemonTile("Lazoth", new int[] { 1, 1, 0, 0 }, "Neutral", indiemonTexs[73], spikeTex, tileTex, tileElementTex[6], 35);
        }
        
        public IndiemonTile getLectaeel()
        {
            return new IndiemonTile("Lectaeel", new int[] { 1, -1, 1, 0 }, "Thunder", indiemonTexs[74], spikeTex, tileTex, tileElementTex[2], 40);
        }
        
        /// <summary>
        /// Mixes a 3 and a -3 in one array, the widest spread inside a single Thunder entry.
        /// </summary>
        public IndiemonTile getLectaragon()
        {
            return new IndiemonTile("Lectaragon", new int[] { 1, 3, 1, -3 }, "Thunder", indiemonTexs[75], spikeTex, tileTex, tileElementTex[2], 115);
        }
        
        public IndiemonTile getLief()
        {
            return new IndiemonTile("Lief", new int[] { 0, 2, 0, 1 }, "Leaf", indiemonTexs[76], spikeTex, tileTex, tileElementTex[0], 80);
        }
        
        public IndiemonTile getLizazo()
        {
            return new IndiemonTile("Lizazo", new int[] { 1, -1, -2, 1 }, "Neutral", indiemonTexs[77], spikeTex, tileTex, tileElementTex[6], 60);
        }
        
        /// <summary>
        /// Ties with Aquaragon for the highest trailing value, 300, using Flame slot 1.
        /// </summary>
        public IndiemonTile getLizobeast()
        {
            return new IndiemonTile("Lizobeast", new int[] { 4, 2, 2, 0 }, "Flame", indiemonTexs[78], spikeTex, tileTex, tileElementTex[1], 300);
        }

        public IndiemonTile getLizoflash()
        {
            return new IndiemonTile("Lizoflash", new int[] { 2, -2, 1, 0 }, "Thunder", indiemonTexs[79], spikeTex, tileTex, tileElementTex[2], 65);
        }
        
        public IndiemonTile getLokamor()
        {
            return new IndiemonTile("Lokamor", new int[] { 3, 1, 2, -2 }, "Aqua", indiemonTexs[80], spikeTex, tileTex, tileElementTex[7], 160);
        }
        
        public IndiemonTile getLokie()
        {
            return new IndiemonTile("Lokie", new int[] { 1, 2, -1, -1 }, "Aqua", indiemonTexs[81], spikeTex, tileTex, tileElementTex[7], 85);
        }
        
        /// <summary>
        /// Opens with -4, one of the four entries that reach the lowest array value.
        /// </summary>
        public IndiemonTile getMalastone()
        {
            return new IndiemonTile("Malastone", new int[] { -4, 2, 1, 1 }, "Stone", indiemonTexs[82], spikeTex, tileTex, tileElementTex[5], 130);
        }

        /// <summary>
        /// All zeros with trailing 5, like Cole. Index 83 sits roughly halfway through the 0 to 163
        /// range.
        /// </summary>
        public IndiemonTile getMarlux()
        {
            return new IndiemonTile("Marlux", new int[] { 0, 0, 0, 0 }, "Aqua", indiemonTexs[83], spikeTex, tileTex, tileElementTex[7], 5);
        }
        
        public IndiemonTile getMechashade()
        {
            return new IndiemonTile("Mechashade", new int[] { 1, 2, 1, -2 }, "Shadow", indiemonTexs[84], spikeTex, tileTex, tileElementTex[3], 80);
        }
        
        public IndiemonTile getMedioso()
        {
            return new IndiemonTile("Medioso", new int[] { -2, 1, 2, -3 }, "Shadow", indiemonTexs[85], spikeTex, tileTex, tileElementTex[3], 120);
        }
        
        /// <summary>
        /// Its last entry of 4 is the only case where the top array value appears in the fourth
        /// position.
        /// </summary>
        public IndiemonTile getMedobear()
        {
            return new IndiemonTile("Medobear", new int[] { 1, 1, 1, 4 }, "Neutral", indiemonTexs[86], spikeTex, tileTex, tileElementTex[6], 140);
        }

        public IndiemonTile getMeku()
        {
            return new IndiemonTile("Meku", new int[] { 1, 0, 0, -1 }, "Air", indiemonTexs[87], spikeTex, tileTex, tileElementTex[4], 40);
        }
        
        public IndiemonTile getMiki()
        {
            return new IndiemonTile("Miki", new int[] { 0, 1, 0, 2 }, "Thunder", indiemonTexs[88], spikeTex, tileTex, tileElementTex[2], 55);
        }
        
        /// <summary>
        /// Shadow slot 3. Mireram sorts after Miki, which puts it at index 89.
        /// </summary>
        public IndiemonTile getMireram()
        {
            return new IndiemonTile("Mireram", new int[] { 0, -3, 1, 0 }, "Shadow", indiemonTexs[89], spikeTex, tileTex, tileElementTex[3], 70);
        }
        
        public IndiemonTile getMoltarock()
        {
            return new IndiemonTile("Moltarock", new int[] { 3, 0, 0, 1 }, "Flame", indiemonTexs[90], spikeTex, tileTex, tileElementTex[1], 110);
        }
        
        public IndiemonTile getMontike()
        {
            return new IndiemonTile("Montike", new int[] { 0, 0, -1, 1 }, "Stone", indiemonTexs[91], spikeTex, tileTex, tileElementTex[5], 35);
        }
        
        public IndiemonTile getMounspike()
        {
            return new IndiemonTile("Mounspike", new int[] { 1, -2, 1, 3 }, "Stone", indiemonTexs[92], spikeTex, tileTex, tileElementTex[5], 120);
        }
        
        /// <summary>
        /// Every entry is negative, with the lowest first value, -4, and a trailing value of 175.
        /// </summary>
        public IndiemonTile getMountig()
        {
            return new IndiemonTile("Mountig", new int[] { -4, -2, -1, -1 }, "Stone", indiemonTexs[93], spikeTex, tileTex, tileElementTex[5], 175);
        }

        public IndiemonTile getMuskashroom()
        {
            return new IndiemonTile("Muskashroom", new int[] { 2, 0, 0, 2 }, "Stone", indiemonTexs[94], spikeTex, tileTex, tileElementTex[5], 80);
        }
        
        /// <summary>
        /// Mythoblaze, Mythoshock and Mythosplash sit at 95, 96 and 97, all with trailing value 130
        /// but different elements (slots 1, 2 and 7).
        /// </summary>
        public IndiemonTile getMythoblaze()
        {
            return new IndiemonTile("Mythoblaze", new int[] { 3, 1, 0, 1 }, "Flame", indiemonTexs[95], spikeTex, tileTex, tileElementTex[1], 130);
        }
        
        public IndiemonTile getMythoshock()
        {
            return new IndiemonTile("Mythoshock", new int[] { 0, 1, -3, 1 }, "Thunder", indiemonTexs[96], spikeTex, tileTex, tileElementTex[2], 130);
        }
        
        public IndiemonTile getMythosplash()
        {
            return new IndiemonTile("Mythosplash", new int[] { 2, -2, 2, -1 }, "Aqua", indiemonTexs[97], spikeTex, tileTex, tileElementTex[7], 130);
        }

        /// <summary>
        /// Index 98. A creature texture array of exactly 100 entries would still serve this entry
        /// and Naipup (99), then fail at Nimbastorm.
        /// </summary>
        public IndiemonTile getNaipuma()
        {
            return new IndiemonTile("Naipuma", new int[] { -3, 1, 3, 1 }, "Shadow", indiemonTexs[98], spikeTex, tileTex, tileElementTex[3], 145);
        }
        
        public IndiemonTile getNaipup()
        {
            return new IndiemonTile("Naipup", new int[] { -2, 0, 2, 1 }, "Shadow", indiemonTexs[99], spikeTex, tileTex, tileElementTex[3], 90);
        }
        
        /// <summary>
        /// Index 100 is the first three-digit index, so it needs a texture array of at least 101
        /// entries.
        /// </summary>
        public IndiemonTile getNimbastorm()
        {
            return new IndiemonTile("Nimbastorm", new int[] { 0, 3, -2, 0 }, "Thunder", indiemonTexs[100], spikeTex, tileTex, tileElementTex[2], 100);
        }
        
        public IndiemonTile getNimbazap()
        {
            return new IndiemonTile("Nimbazap", new int[] { 0, 1, -1, 0 }, "Thunder", indiemonTexs[101], spikeTex, tileTex, tileElementTex[2], 40);
        }
        
        public IndiemonTile getNimgon()
        {
            return new IndiemonTile("Nimgon", new int[] { 1, -2, 0, -1 }, "Air", indiemonTexs[102], spikeTex, tileTex, tileElementTex[4], 60);
        }

        /// <summary>
        /// A Neutral tile whose first entry is -4 and whose trailing value is 100.
        /// </summary>
        public IndiemonTile getOpasaur()
        {
            return new IndiemonTile("Opasaur", new int[] { -4, 0, 0, 2 }, "Neutral", indiemonTexs[103], spikeTex, tileTex, tileElementTex[6], 100);
        }
        
        public IndiemonTile getOpticeps()
        {
            return new IndiemonTile("Opticeps", new int[] { 1, 1, 1, 2 }, "Stone", indiemonTexs[104], spikeTex, tileTex, tileElementTex[5], 80);
        }
        
        public IndiemonTile getOptogo()
        {
            return new IndiemonTile("Optogo", new int[] { -2, 1, 0, -1 }, "Shadow", indiemonTexs[105], spikeTex, tileTex, tileElementTex[3], 70);
        }
        
        /// <summary>
        /// A Shadow entry. Its three-letter name sorts between Optogo and Owlastar, which gives it
        /// index 106.
        /// </summary>
        public IndiemonTile getOso()
        {
            return new IndiemonTile("Oso", new int[] { 2, -1, 0, -1 }, "Shadow", indiemonTexs[106], spikeTex, tileTex, tileElementTex[3], 70);
        }

        public IndiemonTile getOwlastar()
        {
            return new IndiemonTile("Owlastar", new int[] { 1, 0, 0, 1 }, "Air", indiemonTexs[107], spikeTex, tileTex, tileElementTex[4], 40);
        }
        
        public IndiemonTile getPanisquid()
        {
            return new IndiemonTile("Panisquid", new int[] { 0, 1, -2, 0 }, "Aqua", indiemonTexs[108], spikeTex, tileTex, tileElementTex[7], 60);
        }
        
        /// <summary>
        /// Same array as Dux ({0, 0, 0, 1}) and the same Shadow slot 3, with trailing 10 against 5.
        /// </summary>
        public IndiemonTile getParacoon()
        {
            return new IndiemonTile("Paracoon", new int[] { 0, 0, 0, 1 }, "Shadow", indiemonTexs[109], spikeTex, tileTex, tileElementTex[3], 10);
        }
        
        public IndiemonTile getParamantis()
        {
            return new IndiemonTile("Paramantis", new int[] { 3, 1, 2, -2 }, "Shadow", indiemonTexs[110], spikeTex, tileTex, tileElementTex[3], 125);
        }
        
        /// <summary>
        /// Same array values as Dewrana, Embasaur and Opticeps ({1, 1, 1, 2}). Four elements share
        /// that array, with trailing values of 35, 50, 75 and 80.
        /// </summary>
        public IndiemonTile getParavine()
        {
            return new IndiemonTile("Paravine", new int[] { 1, 1, 1, 2 }, "Leaf", indiemonTexs[111], spikeTex, tileTex, tileElementTex[0], 75);
        }

        public IndiemonTile getPenbomb()
        {
            return new IndiemonTile("Penbomb", new int[] { 0, -1, 1, 1 }, "Aqua", indiemonTexs[112], spikeTex, tileTex, tileElementTex[7], 50);
        }
        
        public IndiemonTile getPenguissle()
        {
            return new IndiemonTile("Penguissle", new int[] { 0, -2, 1, 2 }, "Aqua", indiemonTexs[113], spikeTex, tileTex, tileElementTex[7], 85);
        }
        
        /// <summary>
        /// Holds a 4 in the second position, the only entry with the top value there.
        /// </summary>
        public IndiemonTile getPentula()
        {
            return new IndiemonTile("Pentula", new int[] { -1, 4, -1, -1 }, "Flame", indiemonTexs[114], spikeTex, tileTex, tileElementTex[1], 115);
        }
        
        public IndiemonTile getPesleaf()
        {
            return new IndiemonTile("Pesleaf", new int[] { 1, 0, 0, 1 }, "Leaf", indiemonTexs[115], spikeTex, tileTex, tileElementTex[0], 45);
        }

        public IndiemonTile getPetaslam()
        {
            return new IndiemonTile("Petaslam", new int[] { 2, 1, -2, 1 }, "Flame", indiemonTexs[116], spikeTex, tileTex, tileElementTex[1], 75);
        }
        
        public IndiemonTile getPetihop()
        {
            return new IndiemonTile("Petihop", new int[] { 1, 1, 0, 0 }, "Neutral", indiemonTexs[117], spikeTex, tileTex, tileElementTex[6], 45);
        }
        
        /// <summary>
        /// Array {2, 0, 0, 0} with Thunder slot 2. Scorpiler has the same array under Leaf slot 0.
        /// </summary>
        public IndiemonTile getPlatibolt()
        {
            return new IndiemonTile("Platibolt", new int[] { 2, 0, 0, 0 }, "Thunder", indiemonTexs[118], spikeTex, tileTex, tileElementTex[2], 45);
        }
        
        public IndiemonTile getPlatistorm()
        {
            return new IndiemonTile("Platistorm", new int[] { 3, 1, 1, 1 }, "Thunder", indiemonTexs[119], spikeTex, tileTex, tileElementTex[2], 105);
        }

        public IndiemonTile getPorlume()
        {
            return new IndiemonTile("Porlume", new int[] { 1, 0, -1, 0 }, "Leaf", indiemonTexs[120], spikeTex, tileTex, tileElementTex[0], 40);
        }
        
        public IndiemonTile getPoshade()
        {
            return new IndiemonTile("Poshade", new int[] { 0, 0, 0, 2 }, "Shadow", indiemonTexs[121], spikeTex, tileTex, tileElementTex[3], 45);
        }
        
        /// <summary>
        /// All-negative array on a Stone tile. Aniwind has the same array under Air.
        /// </summary>
        public IndiemonTile getPyramal()
        {
            return new IndiemonTile("Pyramal", new int[] { -2, -2, -1, -1 }, "Stone", indiemonTexs[122], spikeTex, tileTex, tileElementTex[5], 85);
        }

        public IndiemonTile getPyrosaur()
        {
            return new IndiemonTile("Pyrosaur", new int[] { 3, 2, 2, 2 }, "Flame", indiemonTexs[123], spikeTex, tileTex, tileElementTex[1], 145);
        }

        /// <summary>
        /// Pairs a 3 with a -3, like Lectaragon, but under Shadow slot 3 with a trailing value of
        /// 155.
        /// </summary>
        public IndiemonTile getRabbidusk()
        {
            return new IndiemonTile("Rabbidusk", new int[] { 3, -2, -3, 1 }, "Shadow", indiemonTexs[124], spikeTex, tileTex, tileElementTex[3], 155);
        }
        
        public IndiemonTile getRapiwolf()
        {
            return new IndiemonTile("Rapiwolf", new int[] { 2, 1, 1, 0 }, "Flame", indiemonTexs[125], spikeTex, tileTex, tileElementTex[1], 80);
        }
        
        public IndiemonTile getRaptakid()
        {
            return new IndiemonTile("Raptakid", new int[] { 0, 2, 0, 2 }, "Air", indiemonTexs[126], spikeTex, tileTex, tileElementTex[4], 95);
        }
        
        /// <summary>
        /// Raptakid and Raptosky share the pattern {0, n, 0, n}, with n going from 2 to 3 and the
        /// trailing value from 95 to 130.
        /// </summary>
        public IndiemonTile getRaptosky()
        {
            return new IndiemonTile("Raptosky", new int[] { 0, 3, 0, 3 }, "Air", indiemonTexs[127], spikeTex, tileTex, tileElementTex[4], 130);
        }

        public IndiemonTile getRavacub()
        {
            return new IndiemonTile("Ravacub", new int[] { 1, 0, 1, 2 }, "Neutral", indiemonTexs[128], spikeTex, tileTex, tileElementTex[6], 65);
        }
        
        /// <summary>
        /// Ravacub at 128 and Ravagrizz at 129 keep consecutive indices, both using Neutral slot 6.
        /// </summary>
        public IndiemonTile getRavagrizz()
        {
            return new IndiemonTile("Ravagrizz", new int[] { 2, 0, 1, 3 }, "Neutral", indiemonTexs[129], spikeTex, tileTex, tileElementTex[6], 115);
        }
        
        public IndiemonTile getRosario()
        {
            return new IndiemonTile("Rosario", new int[] { 1, -2, -1, -1 }, "Leaf", indiemonTexs[130], spikeTex, tileTex, tileElementTex[0], 60);
        }
        
        public IndiemonTile getRubavem()
        {
            return new IndiemonTile("Rubavem", new int[] { 3, 0, -1, 2 }, "Leaf", indiemonTexs[131], spikeTex, tileTex, tileElementTex[0], 95);
        }

        /// <summary>
        /// Rubem sorts after Rubavem, which gives it index 132 even though its name is shorter.
        /// </summary>
        public IndiemonTile getRubem()
        {
            return new IndiemonTile("Rubem", new int[] { 1, 0, 0, 1 }, "Leaf", indiemonTexs[132], spikeTex, tileTex, tileElementTex[0], 45);
        }
        
        public IndiemonTile getScaricheri()
        {
            return new IndiemonTile("Scaricheri", new int[] { 1, 0, -1, 0 }, "Leaf", indiemonTexs[133], spikeTex, tileTex, tileElementTex[0], 40);
        }
        
        /// <summary>
        /// Its third entry of 4 is the only top value in that position, on a Flame tile with
        /// trailing 175.
        /// </summary>
        public IndiemonTile getScorchakin()
        {
            return new IndiemonTile("Scorchakin", new int[] { 2, 2, 4, -2 }, "Flame", indiemonTexs[134], spikeTex, tileTex, tileElementTex[1], 175);
        }

        public IndiemonTile getScorpiler()
        {
            return new IndiemonTile("Scorpiler", new int[] { 2, 0, 0, 0 }, "Leaf", indiemonTexs[135], spikeTex, tileTex, tileElementTex[0], 65);
        }
        
        /// <summary>
        /// Aqua slot 7 at index 136.
        /// </summary>
        public IndiemonTile getSeaweed()
        {
            return new IndiemonTile("Seaweed", new int[] { 0, -2, -1, -1 }, "Aqua", indiemonTexs[136], spikeTex, tileTex, tileElementTex[7], 50);
        }
        
        public IndiemonTile getShadavus()
        {
            return new IndiemonTile("Shadavus", new int[] { 1, -1, 0, -1 }, "Shadow", indiemonTexs[137], spikeTex, tileTex, tileElementTex[3], 45);
        }
        
        public IndiemonTile getShattum()
        {
            return new IndiemonTile("Shattum", new int[] { 0, 0, 2, 0 }, "Shadow", indiemonTexs[138], spikeTex, tileTex, tileElementTex[3], 60);
        }

        public IndiemonTile getShellshock()
        {
            return new IndiemonTile("Shellshock", new int[] { -2, 3, 2, 2 }, "Thunder", indiemonTexs[139], spikeTex, tileTex, tileElementTex[2], 130);
        }
        
        /// <summary>
        /// A uniform {2, 2, 2, 2} array with trailing 180. Compare Aquaragon's uniform 4s with
        /// trailing 300.
        /// </summary>
        public IndiemonTile getSilvapray()
        {
            return new IndiemonTile("Silvapray", new int[] { 2, 2, 2, 2 }, "Leaf", indiemonTexs[140], spikeTex, tileTex, tileElementTex[0], 180);
        }
        
        public IndiemonTile getSpira()
        {
            return new IndiemonTile("Spira", new int[] { -2, -1, -2, -1 }, "Shadow", indiemonTexs[141], spikeTex, tileTex, tileElementTex[3], 90);
        }
        
        /// <summary>
        /// Each array value is one lower than in Spira ({-2, -1, -2, -1}), and the trailing value
        /// rises from 90 to 140.
        /// </summary>
        public IndiemonTile getSpiratomb()
        {
            return new IndiemonTile("Spiratomb", new int[] { -3, -2, -3, -2 }, "Shadow", indiemonTexs[142], spikeTex, tileTex, tileElementTex[3], 140);
        }

        public IndiemonTile getSteamander()
        {
            return new IndiemonTile("Steamander", new int[] { 0, 2, 0, 2 }, "Flame", indiemonTexs[143], spikeTex, tileTex, tileElementTex[1], 100);
        }
        
        public IndiemonTile getStegacendo()
        {
            return new IndiemonTile("Stegacendo", new int[] { 2, 1, 2, 1 }, "Flame", indiemonTexs[144], spikeTex, tileTex, tileElementTex[1], 130);
        }
        
        public IndiemonTile getStonasaur()
        {
            return new IndiemonTile("Stonasaur", new int[] { 0, -2, 2, 1 }, "Stone", indiemonTexs[145], spikeTex, tileTex, tileElementTex[5], 85);
        }
        
        public IndiemonTile getStoropo()
        {
            return new IndiemonTile("Storopo", new int[] { 2, 1, -1, -1 }, "Air", indiemonTexs[146], spikeTex, tileTex, tileElementTex[4], 65);
        }

        /// <summary>
        /// Stratagon sorts before Stravolc, so the two sit at 147 and 148 with different elements
        /// (Air slot 4 and Flame slot 1).
        /// </summary>
        public IndiemonTile getStratagon()
        {
            return new IndiemonTile("Stratagon", new int[] { 3, 0, 3, 0 }, "Air", indiemonTexs[147], spikeTex, tileTex, tileElementTex[4], 150);
        }
        
        public IndiemonTile getStravolc()
        {
            return new IndiemonTile("Stravolc", new int[] { 0, 0, 1, 0 }, "Flame", indiemonTexs[148], spikeTex, tileTex, tileElementTex[1], 15);
        }
        
        public IndiemonTile getSwadusk()
        {
            return new IndiemonTile("Swadusk", new int[] { 3, -2, 0, -2 }, "Shadow", indiemonTexs[149], spikeTex, tileTex, tileElementTex[3], 110);
        }
        
        public IndiemonTile getTedabear()
        {
            return new IndiemonTile("Tedabear", new int[] { 0, 1, 0, 1 }, "Neutral", indiemonTexs[150], spikeTex, tileTex, tileElementTex[6], 20);
        }

        /// <summary>
        /// Index 151. Terra sorts after Tedabear because 'r' follows 'd'.
        /// </summary>
        public IndiemonTile getTerra()
        {
            return new IndiemonTile("Terra", new int[] { 2, 2, 2, 0 }, "Neutral", indiemonTexs[151], spikeTex, tileTex, tileElementTex[6], 100);
        }
        
        public IndiemonTile getToishock()
        {
            return new IndiemonTile("Toishock", new int[] { 1, 0, -1, 0 }, "Thunder", indiemonTexs[152], spikeTex, tileTex, tileElementTex[2], 25);
        }

        public IndiemonTile getToxiskunk()
        {
            return new IndiemonTile("Toxiskunk", new int[] { 0, 1, 1, 0 }, "Neutral", indiemonTexs[153], spikeTex, tileTex, tileElementTex[6], 10);
        }
        
        /// <summary>
        /// Stone slot 5 at index 154, with the same array as Bouldeer's neighbourhood pattern of a
        /// single -2.
        /// </summary>
        public IndiemonTile getTrimite()
        {
            return new IndiemonTile("Trimite", new int[] { 0, -2, 1, 1 }, "Stone", indiemonTexs[154], spikeTex, tileTex, tileElementTex[5], 35);
        }
        
        public IndiemonTile getTrixa()
        {
            return new IndiemonTile("Trixa", new int[] { 0, 2, 1, 1 }, "Air", indiemonTexs[155], spikeTex, tileTex, tileElementTex[4], 45);
        }

        /// <summary>
        /// Same array and trailing value as Lizoflash ({1, -2, 1, 0} with 65) apart from the
        /// trailing 60 and the Leaf element.
        /// </summary>
        public IndiemonTile getUnicorn()
        {
            return new IndiemonTile("Unicorn", new int[] { 1, -2, 1, 0 }, "Leaf", indiemonTexs[156], spikeTex, tileTex, tileElementTex[0], 60);
        }
        
        public IndiemonTile getVarleaf()
        {
            return new IndiemonTile("Varleaf", new int[] { 0, 1, 1, -1 }, "Leaf", indiemonTexs[157], spikeTex, tileTex, tileElementTex[0], 40);
        }

        /// <summary>
        /// Air slot 4 at index 158.
        /// </summary>
        public IndiemonTile getVolcuris()
        {
            return new IndiemonTile("Volcuris", new int[] { 2, 0, -1, 2 }, "Air", indiemonTexs[158], spikeTex, tileTex, tileElementTex[4], 90);
        }

        public IndiemonTile getVoltabee()
        {
            return new IndiemonTile("Voltabee", new int[] { 1, 2, -2, 1 }, "Thunder", indiemonTexs[159], spikeTex, tileTex, tileElementTex[2], 70);
        }

        /// <summary>
        /// Aqua slot 7 at index 160, the last Aqua entry in the list.
        /// </summary>
        public IndiemonTile getWalake()
        {
            return new IndiemonTile("Walake", new int[] { -3, -1, 1, -1 }, "Aqua", indiemonTexs[160], spikeTex, tileTex, tileElementTex[7], 70);
        }

        public IndiemonTile getWhirtle()
        {
            return new IndiemonTile("Whirtle", new int[] { 1, 2, 1, 0 }, "Air", indiemonTexs[161], spikeTex, tileTex, tileElementTex[4], 60);
        }

        /// <summary>
        /// Starts with 4, one of three entries with the top value first, and uses Shadow slot 3.
        /// </summary>
        public IndiemonTile getZanijest()
        {
            return new IndiemonTile("Zanijest", new int[] { 4, 2, -2, 2 }, "Shadow", indiemonTexs[162], spikeTex, tileTex, tileElementTex[3], 140);
        }

        /// <summary>
        /// The last entry, at index 163, which is why the creature texture array must hold at least
        /// 164 textures. It is also the final branch in FindTile, so looking up "Zany" costs the
        /// full 164 comparisons.
        /// </summary>
        public IndiemonTile getZany()
        {
            return new IndiemonTile("Zany", new int[] { 1, 1, -2, -1 }, "Shadow", indiemonTexs[163], spikeTex, tileTex, tileElementTex[3], 60);
        }
    }
}
