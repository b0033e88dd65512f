namespace ZombiePixels4
{
    //Базовый класс карт
    abstract class Waves
    {
        protected int maxWave;//Количество волн для этой карты
        protected WaveInfo[] waves;//Квант информации по волнам для этой карты
        public Waves(int maxWave)
        {
            this.maxWave = maxWave;
            waves = new WaveInfo[maxWave];
            // The array must be allocated first because the override fills it. The override runs
            // before the derived constructor's body.
            Initialize();//Вызываем виртуальный метод как конструктор
        }

        //Положить в waves информацию о всех волнах для этой карты
        public virtual void Initialize() { }

        public int GetMaxWave()
        {
            return maxWave;
        }


        //Получение информации из waves по номеру волны
        public WaveInfo GetWave(int num)
        {
            // Wave numbers start at 1, so wave 1 is waves[0]. 0 or anything above maxWave throws
            // IndexOutOfRangeException, and a slot Initialize left empty returns null.
            return waves[num - 1];
        }
    }


    //Класс карты1
    class WavesMap1P1 : Waves
    {
        /// <summary>
        /// Must be at least 20 (waves[19] is written), or Initialize throws.
        /// </summary>
        public WavesMap1P1() : base(20) { }

        //Наполнение
        public override void Initialize()
        {
            waves[0] = new WaveInfo(0, 25, 25, 18);
            waves[1] = new WaveInfo(0, 40, 60, 15);
            waves[2] = new WaveInfo(0, 50, 80, 12);
            waves[3] = new WaveInfo(1, 30, 30, 6);
            waves[4] = new WaveInfo(3, 50, 80, 10);
            waves[5] = new WaveInfo(0, 70, 100, 8);
            waves[6] = new WaveInfo(3, 70, 120, 8);
            waves[7] = new WaveInfo(3, 90, 150, 7);
            waves[8] = new WaveInfo(2, 40, 60, 7);
            waves[9] = new WaveInfo(4, 90, 150, 7);
            waves[10] = new WaveInfo(0, 120, 200, 5);
            waves[11] = new WaveInfo(5, 80, 100, 5);
            waves[12] = new WaveInfo(6, 80, 100, 5);
            waves[13] = new WaveInfo(4, 100, 100, 4);
            waves[14] = new WaveInfo(4, 200, 200, 6);
            waves[15] = new WaveInfo(0, 150, 200, 4);
            waves[16] = new WaveInfo(2, 50, 200, 1);
            waves[17] = new WaveInfo(0, 100, 100, 1);
            waves[18] = new WaveInfo(6, 150, 250, 6);
            waves[19] = new WaveInfo(4, 125, 400, 1);
        }
    }
}
