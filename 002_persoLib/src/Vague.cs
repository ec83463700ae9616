/*
 * Vague models one wave of Ennemi objects and the factories that build each zone's sequence of
 * waves. Once filled through initVague or addEnnemis, a wave is started once with Start. Repeated
 * Update calls then check whether any enemy is still alive, and End reports the result. The start
 * and fin flags form a one-way progression: not started, then running, then finished. The static
 * VaguesZone methods only fix per-wave counts; they never supply enemies.
 */
namespace persoLib
{
    public class Vague
    {
        /// <summary>
        /// nbEnnemisTotal sets the length of the array the constructors allocate; that array starts
        /// as all nulls.
        /// </summary>
        private int nbEnnemisTotal, nbEnnemisEcran;
        private bool start, fin, boss;
        public Ennemi[] ennemis;
        public Vague(int nbET, int nbEE)
        {
            this.nbEnnemisTotal = nbET;
            this.nbEnnemisEcran = nbEE;
            // The slots are null until initVague or addEnnemis replaces the array, so that must
            // happen before Start, which dereferences every element.
            this.ennemis = new Ennemi[nbEnnemisTotal];
            this.fin = false;
        }
        /// <summary>
        /// This swaps in the caller's array reference. Its length need not equal nbEnnemisTotal;
        /// Start and Update walk whatever array is held.
        /// </summary>
        public void initVague(Ennemi[] e)
        {
            this.ennemis = e;
        }
        /// <summary>
        /// This is the same as the two-argument constructor but also records the boss flag; the
        /// other constructor leaves it false.
        /// </summary>
        public Vague(int nbET, int nbEE, bool boss)
        {
            this.boss = boss;
            this.nbEnnemisTotal = nbET;
            this.nbEnnemisEcran = nbEE;
            this.ennemis = new Ennemi[nbEnnemisTotal];
            this.fin = false;
        }
        public void Start()
        {
            // The start guard makes later calls no-ops, so enemies are woken and positioned only
            // once per wave.
            if (!this.start)
            {
                this.start = true;
                // For each enemy, the steps run in this order: mark it active, WakeUp,
                // gestionPosition with its myColm.level, then MISAJOURPOSITION on itself.
                foreach(Ennemi a in ennemis){
                    a.actif = true;
                    a.WakeUp();
                    a.gestionPosition(a.myColm.level);
					a.MISAJOURPOSITION(a);
                };
            }
        }
        public void Update()
        {
            // Nothing is checked before Start, and once fin is true this block is skipped, so a
            // finished wave stays finished.
            if (this.start && !this.fin)
            {
                // fin is assumed true and reset by any living enemy. For example, with three
                // enemies and one alive, fin stays false; with all dead it becomes true. An empty
                // array finishes on the first Update after Start.
                this.fin = true;
                foreach (Ennemi a in ennemis)
                {
                    if (a.isAlive())
                    {
                        this.fin = false;
                    }
                }
            }
        }
        public bool End()
        {
            return fin;
        }
        /// <summary>
        /// This behaves exactly like initVague: the whole array is replaced, not appended to.
        /// </summary>
        public void addEnnemis(Ennemi[] e)
        {
            this.ennemis = e;
        }
        /// <summary>
        /// The first argument is the total enemy count and the second is nbEnnemisEcran. Here there
        /// are two waves, of 3 and 2 enemies.
        /// </summary>
        public static Vague[] VaguesZone1_0()
        {
            Vague[] v = new Vague[2];
            v[0] = new Vague(3, 3);
            v[1] = new Vague(2, 2);
            return v;
        }

        public static Vague[] VaguesZone1_1()
        {
            Vague[] v = new Vague[2];
            v[0] = new Vague(5, 2);
            v[1] = new Vague(3, 3);
            return v;
        }
        public static Vague[] VaguesZone1_2()
        {
            Vague[] v = new Vague[2];
            v[0] = new Vague(10, 4);
            v[1] = new Vague(3, 3);
            return v;
        }
        public static Vague[] VaguesZone1_3()
        {
            Vague[] v = new Vague[2];
            v[0] = new Vague(5, 2);
            v[1] = new Vague(5, 3);
            return v;
        }
        public static Vague[] VaguesZone1_Boss()
        {
            Vague[] v = new Vague[2];
            // Both waves here pass false for the boss flag.
            v[0] = new Vague(1, 1, false);
            v[1] = new Vague(1, 1, false);
            return v;
        }
        public static Vague[] VaguesZone2_0()
        {
            Vague[] v = new Vague[1];
            v[0] = new Vague(5, 3);
            return v;
        }
        public static Vague[] VaguesZone2_1()
        {
            Vague[] v = new Vague[2];
            v[0] = new Vague(5, 3);
            v[1] = new Vague(7, 2);
            
            return v;
        }
        public static Vague[] VaguesZone2_2()
        {
            Vague[] v = new Vague[3];
            v[0] = new Vague(5, 2);
            v[1] = new Vague(7, 3);
            v[2] = new Vague(4, 4);
            return v;
        }
        public static Vague[] VaguesZone2_3()
        {
            Vague[] v = new Vague[2];
            v[0] = new Vague(5, 3);
            v[1] = new Vague(4, 2);
            return v;
        }
        public static Vague[] VaguesZone2_4()
        {
            Vague[] v = new Vague[2];
            v[0] = new Vague(5, 2);
            v[1] = new Vague(5, 3);
            return v;
        }
        public static Vague[] VaguesZone2_5()
        {
            Vague[] v = new Vague[2];
            v[0] = new Vague(4, 2);
            // The second wave is the largest in this file, allocating 20 slots.
            v[1] = new Vague(20, 3);
            return v;
        }
        public static Vague[] VaguesZone2_Boss()
        {
            Vague[] v = new Vague[1];
            v[0] = new Vague(1, 1, true);
            return v;
        }
        public static Vague[] VaguesZone3_0()
        {
            Vague[] v = new Vague[2];
            v[0] = new Vague(5, 3);
            v[1] = new Vague(8, 2);

            return v;
        }
        public static Vague[] VaguesZone3_1()
        {
            Vague[] v = new Vague[2];
            v[0] = new Vague(7, 2);
            v[1] = new Vague(6, 3);

            return v;
        }
        public static Vague[] VaguesZone3_2()
        {
            Vague[] v = new Vague[2];
            v[0] = new Vague(3, 3);
            v[1] = new Vague(8, 2);

            return v;
        }
        public static Vague[] VaguesZone3_3()
        {
            Vague[] v = new Vague[2];
            v[0] = new Vague(10, 2);
            v[1] = new Vague(6, 3);

            return v;
        }
        public static Vague[] VaguesZone3_Boss()
        {
            Vague[] v = new Vague[1];
            v[0] = new Vague(1, 1, true);
            return v;
        }
        public static Vague[] VaguesZone4_0()
        {
            // Zone 4's opening has five waves, holding 5, 10, 7, 4 and 9 enemies, for 35 slots in
            // total.
            Vague[] v = new Vague[5];
            v[0] = new Vague(5, 3);
            v[1] = new Vague(10, 2);
            v[2] = new Vague(7, 2);
            v[3] = new Vague(4, 2);
            v[4] = new Vague(9, 2);
            return v;
        }
        public static Vague[] VaguesZone4_1()
        {
            Vague[] v = new Vague[3];
            v[0] = new Vague(5, 2);
            v[1] = new Vague(7, 3);
            v[2] = new Vague(4, 4);
            return v;
        }
        public static Vague[] VaguesZone4_2()
        {
            Vague[] v = new Vague[2];
            v[0] = new Vague(3, 3);
            v[1] = new Vague(4, 2);
            return v;
        }
        public static Vague[] VaguesZone4_3()
        {
            Vague[] v = new Vague[2];
            v[0] = new Vague(3, 2);
            v[1] = new Vague(2, 3);
            return v;
        }
        public static Vague[] VaguesZone5_Boss()
        {
            // This is a single wave of one enemy with the boss flag set, like the zone 2 and zone
            // 3 boss factories.
            Vague[] v = new Vague[1];
            v[0] = new Vague(1, 1, true);
            return v;
        }

    }
}
