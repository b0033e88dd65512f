/*
 * Sells three kinds of three-card booster packs. Each pack list is rebuilt from TileList getters
 * on every call. getPack draws three cards from the chosen list and redraws the whole pack until
 * at most one card has Value 100 or more. NewDay rerolls all three prices from a base of 250, with
 * a chance of a discount. Prices() hands out the live array, so any holder of it sees the next
 * NewDay's values.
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
    class BoosterPacks
    {
        private TileList tileList;
        /// <summary>
        /// One price per pack kind, indexed like getPack's num: 0 for getPowerUp, 1 for getMytho, 2
        /// for getEvilBliss.
        /// </summary>
        private int[] prices = new int[3];
        private Random rndGen = new Random();
        /// <summary>
        /// Base price. The constructor fills every slot with it, so no pack is discounted until the
        /// first NewDay.
        /// </summary>
        private int price = 250;


        public BoosterPacks(TileList tileList)
        {
            this.tileList = tileList;
            prices[0] = price;
            prices[1] = price;
            prices[2] = price;
        }

        #region PackLists
        /// <summary>
        /// Builds a new 57-entry list on each call. getTedabear, getDux, getToishock, getFlocub and
        /// getPenbomb appear in all three lists, so those tiles can come from any pack.
        /// </summary>
        public List<IndiemonTile> getPowerUp()
        {
            List<IndiemonTile> List = new List<IndiemonTile>();
            #region Bronze Cards
            List.Add(tileList.getToishock());
            List.Add(tileList.getShellshock());
            List.Add(tileList.getZanijest());
            List.Add(tileList.getZany());
            List.Add(tileList.getAntect());
            List.Add(tileList.getDux());
            List.Add(tileList.getArmarat());
            List.Add(tileList.getBagyst());
            List.Add(tileList.getBattafang());
            List.Add(tileList.getBlazago());
            List.Add(tileList.getBlazar());
            List.Add(tileList.getBouldeer());
            List.Add(tileList.getBunnidusk());
            List.Add(tileList.getRabbidusk());
            List.Add(tileList.getTedabear());
            List.Add(tileList.getMedobear());
            List.Add(tileList.getFairde());
            List.Add(tileList.getVarleaf());
            List.Add(tileList.getRubem());
            List.Add(tileList.getRubavem());
            List.Add(tileList.getDromine());
            List.Add(tileList.getDrastaram());
            List.Add(tileList.getHareade());
            List.Add(tileList.getHareglade());
            List.Add(tileList.getGeckalf());
            List.Add(tileList.getGeckasaur());
            List.Add(tileList.getParacoon());
            List.Add(tileList.getParamantis());
            List.Add(tileList.getElectaroo());
            List.Add(tileList.getKangacharge());
            List.Add(tileList.getFlocub());
            List.Add(tileList.getLazoth());
            List.Add(tileList.getLazidult());
            List.Add(tileList.getPanisquid());
            List.Add(tileList.getPorlume());
            List.Add(tileList.getScorpiler());
            List.Add(tileList.getShadavus());
            List.Add(tileList.getRavacub());
            List.Add(tileList.getRavagrizz());
            List.Add(tileList.getRaptakid());
            List.Add(tileList.getRaptosky());
            List.Add(tileList.getMuskashroom());
            List.Add(tileList.getOpticeps());
            List.Add(tileList.getMoltarock());
            List.Add(tileList.getChimleaf());
            List.Add(tileList.getEarthape());
            List.Add(tileList.getSilvapray());
            List.Add(tileList.getCresakitten());
            List.Add(tileList.getCresafeline());
            List.Add(tileList.getEmbasaur());
            List.Add(tileList.getPyrosaur());
            List.Add(tileList.getEarthon());
            List.Add(tileList.getPenbomb());
            List.Add(tileList.getHawx());
            List.Add(tileList.getIcix());
            List.Add(tileList.getStegacendo());
            List.Add(tileList.getWalake());
            #endregion
            return List;
        }
        /// <summary>
        /// Builds a new 58-entry list on each call.
        /// </summary>
        public List<IndiemonTile> getMytho()
        {
            List<IndiemonTile> List = new List<IndiemonTile>();
            #region Mytho-bliss Cards
            List.Add(tileList.getMythoblaze());
            List.Add(tileList.getMythoshock());
            List.Add(tileList.getTedabear());
            List.Add(tileList.getMythosplash());
            List.Add(tileList.getAbsor());
            List.Add(tileList.getAniwind());
            List.Add(tileList.getBabooz());
            List.Add(tileList.getBabawawa());
            List.Add(tileList.getWhirtle());
            List.Add(tileList.getFlaroose());
            List.Add(tileList.getMiki());
            List.Add(tileList.getCole());
            List.Add(tileList.getDiamon());
            List.Add(tileList.getScaricheri());
            List.Add(tileList.getDedelish());
            List.Add(tileList.getFlocub());
            List.Add(tileList.getFlobear());
            List.Add(tileList.getDux());
            List.Add(tileList.getSwadusk());
            List.Add(tileList.getVolcuris());
            List.Add(tileList.getStoropo());
            List.Add(tileList.getUnicorn());
            List.Add(tileList.getLizobeast());
            List.Add(tileList.getIris());
            List.Add(tileList.getLokie());
            List.Add(tileList.getLokamor());
            List.Add(tileList.getCentenamon());
            List.Add(tileList.getHiglet());
            List.Add(tileList.getMountig());
            List.Add(tileList.getHopper());
            List.Add(tileList.getPentula());
            List.Add(tileList.getMireram());
            List.Add(tileList.getToishock());
            List.Add(tileList.getOpasaur());
            List.Add(tileList.getNimbastorm());
            List.Add(tileList.getNimbazap());
            List.Add(tileList.getNaipup());
            List.Add(tileList.getNaipuma());
            List.Add(tileList.getNimgon());
            List.Add(tileList.getStratagon());
            List.Add(tileList.getHeatrakin());
            List.Add(tileList.getScorchakin());
            List.Add(tileList.getPyramal());
            List.Add(tileList.getLectaeel());
            List.Add(tileList.getLectaragon());
            List.Add(tileList.getFlorasaur());
            List.Add(tileList.getIgniavis());
            List.Add(tileList.getOptogo());
            List.Add(tileList.getPenbomb());
            List.Add(tileList.getOso());
            List.Add(tileList.getMedioso());
            List.Add(tileList.getElemoss());
            List.Add(tileList.getElefantis());
            List.Add(tileList.getLizazo());
            List.Add(tileList.getSpira());
            List.Add(tileList.getSpiratomb());
            List.Add(tileList.getHumadro());
            List.Add(tileList.getIcix());
            #endregion
            return List;
        }
        /// <summary>
        /// Builds a new 58-entry list on each call.
        /// </summary>
        public List<IndiemonTile> getEvilBliss()
        {
            List<IndiemonTile> List = new List<IndiemonTile>();
            List.Add(tileList.getDusktike());
            List.Add(tileList.getDuskhound());
            List.Add(tileList.getAnchetomb());
            List.Add(tileList.getTedabear());
            List.Add(tileList.getDux());
            List.Add(tileList.getToishock());
            List.Add(tileList.getArbamor());
            List.Add(tileList.getArmahive());
            List.Add(tileList.getBatomb());
            List.Add(tileList.getPenbomb());
            List.Add(tileList.getPenguissle());
            List.Add(tileList.getMeku());
            List.Add(tileList.getDracoda());
            List.Add(tileList.getDewrana());
            List.Add(tileList.getFlamba());
            List.Add(tileList.getLief());
            List.Add(tileList.getMontike());
            List.Add(tileList.getMounspike());
            List.Add(tileList.getStravolc());
            List.Add(tileList.getTrimite());
            List.Add(tileList.getTrixa());
            List.Add(tileList.getPlatibolt());
            List.Add(tileList.getFlocub());
            List.Add(tileList.getPlatistorm());
            List.Add(tileList.getPesleaf());
            List.Add(tileList.getParavine());
            List.Add(tileList.getMarlux());
            List.Add(tileList.getInfamutt());
            List.Add(tileList.getInferhound());
            List.Add(tileList.getPoshade());
            List.Add(tileList.getFantoshade());
            List.Add(tileList.getFerracharge());
            List.Add(tileList.getStonasaur());
            List.Add(tileList.getTerra());
            List.Add(tileList.getVoltabee());
            List.Add(tileList.getToxiskunk());
            List.Add(tileList.getOwlastar());
            List.Add(tileList.getFolja());
            List.Add(tileList.getKarachimp());
            List.Add(tileList.getPetihop());
            List.Add(tileList.getPetaslam());
            List.Add(tileList.getMalastone());
            List.Add(tileList.getRosario());
            List.Add(tileList.getKangapunch());
            List.Add(tileList.getSteamander());
            List.Add(tileList.getKitiplant());
            List.Add(tileList.getFoliaten());
            List.Add(tileList.getSeaweed());
            List.Add(tileList.getHerma());
            List.Add(tileList.getCrustaver());
            List.Add(tileList.getElecama());
            List.Add(tileList.getForhino());
            List.Add(tileList.getHornoceros());
            List.Add(tileList.getExo());
            List.Add(tileList.getExocade());
            List.Add(tileList.getRapiwolf());
            List.Add(tileList.getLizoflash());
            List.Add(tileList.getMechashade());
            return List;
        }
        #endregion

        /// <summary>
        /// Returns the array itself rather than a copy, so ShopBooster reads current prices and a
        /// write into it changes them here.
        /// </summary>
        public int[] Prices() { return prices; }
        public int Price() { return price; }
        public void NewDay() 
        {
            // Each slot is first reset to the base, so discounts never carry over or stack from
            // one day to the next.
            for (int i = 0; i < prices.Length; i++)
            {
                prices[i] = price;
                // Next(0, 11) yields 0 to 10, so the three values tested below give each price a
                // 3-in-11 chance of a discount.
                int tempNum = rndGen.Next(0, 11);

                #region DISCOUNT
                if (tempNum == 2 ||
                    tempNum == 6 ||
                    tempNum == 10)
                    prices[i] -= (int)(100 * 
                        ((float)(rndGen.Next(1, 10)) / 10));

                #endregion
            }
        }
        /// <summary>
        /// Returns three tiles for num 0, 1 or 2, following the same redraw rule in each branch.
        /// </summary>
        public List<IndiemonTile> getPack(int num)
        {
            List<IndiemonTile> rValue = new List<IndiemonTile>();
            // Starting at 3 forces the first pass of whichever loop runs. Any num other than 0, 1
            // or 2 skips every loop and returns an empty list.
            int tryNum = 3;
            if (num == 0)
            {
                // tryNum counts the cards in this attempt with Value of 100 or more. The loop
                // repeats while more than one does, so a kept pack has at most one such card.
                // Draws are with replacement, so a pack can hold the same list entry twice.
                while (tryNum > 1)
                {
                    rValue.Clear();
                    tryNum = 0;
                    // The list is built twice per card, once for Count and once to index, making
                    // six builds per attempt. The index stays in range because the number of Add
                    // calls, and so the length, never changes.
                    rValue.Add(getPowerUp()[rndGen.Next(0, getPowerUp().Count)]);
                    if(rValue[0].Value >= 100) tryNum++;
                    rValue.Add(getPowerUp()[rndGen.Next(0, getPowerUp().Count)]);
                    if (rValue[1].Value >= 100) tryNum++;
                    rValue.Add(getPowerUp()[rndGen.Next(0, getPowerUp().Count)]);
                    if (rValue[2].Value >= 100) tryNum++;
                }
            }
            else if (num == 1)
            {
                // Same redraw rule, drawing from getMytho.
                while (tryNum > 1)
                {
                    rValue.Clear();
                    tryNum = 0;
                    rValue.Add(getMytho()[rndGen.Next(0, getMytho().Count)]);
                    if (rValue[0].Value >= 100) tryNum++;
                    rValue.Add(getMytho()[rndGen.Next(0, getMytho().Count)]);
                    if (rValue[1].Value >= 100) tryNum++;
                    rValue.Add(getMytho()[rndGen.Next(0, getMytho().Count)]);
                    if (rValue[2].Value >= 100) tryNum++;
                }
            }
            else if (num == 2)
            {
                // Same redraw rule, drawing from getEvilBliss.
                while (tryNum > 1)
                {
                    rValue.Clear();
                    tryNum = 0;
                    rValue.Add(getEvilBliss()[rndGen.Next(0, getEvilBliss().Count)]);
                    if (rValue[0].Value >= 100) tryNum++;
                    rValue.Add(getEvilBliss()[rndGen.Next(0, getEvilBliss().Count)]);
                    if (rValue[1].Value >= 100) tryNum++;
                    rValue.Add(getEvilBliss()[rndGen.Next(0, getEvilBliss().Count)]);
                    if (rValue[2].Value >= 100) tryNum++;
                }
            }

            return rValue;
        }
    }
}
