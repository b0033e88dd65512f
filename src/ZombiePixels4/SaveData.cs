/*
 * Holds twelve character-unlock flags, with 0, 1, 6 and 9 unlocked by default; SetSaveData and the
 * setter keep the caller's array itself, not a copy.
 */
namespace ZombiePixels4
{
    class SaveData
    {
        bool[] characterUnlocked = new bool[12];
        public SaveData()
        {
            characterUnlocked[0] = true;
            characterUnlocked[1] = true;
            characterUnlocked[6] = true;
            characterUnlocked[9] = true;
        }
        public void SetSaveData(bool[] characterUnlocked)
        {
            this.characterUnlocked = characterUnlocked;
        }
        public bool[] CharactersUnlocked
        {
            get { return characterUnlocked; }
            set { characterUnlocked = value; }
        }
    }
}
