/*
 * Builds and runs a side-scrolling level made of consecutive sections ("parties"), each holding
 * its own backgrounds, walkable zone, scroll position and enemy stages. The shared background
 * textures must be loaded once through LoadTexture before any zoneNLevel factory runs, because the
 * factories read those static fields when they call addBackground. After a factory returns, the
 * matching addEnnnemisZN method spreads a flat list of enemy groups over the stages of the
 * sections it built. Each frame, Update advances the current section, checks the Y-button exit
 * triggers in UpdatePartie, moves on to the next section or sets bossBattu, then runs the
 * zone-specific update. Every query and draw call is forwarded to parties[currentPartie], so that
 * index is the state all members share.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Content;

namespace persoLib
{
    public class Level
    {
        /// <summary>
        /// Update has cases for zone1 to zone5 and soviet, and factories exist only for zone1 to
        /// zone5; toit and hotel have no branch here, so only the generic partie update runs for
        /// them.
        /// </summary>
        public enum TypeLevel { zone1 = 0, zone2 = 1, zone3 = 2, zone4 = 3, zone5 = 4, toit = 5, hotel = 6, soviet = 7 };
        /// <summary>
        /// Set to true by Update when the last section reports End(); nothing in this class sets it
        /// back to false.
        /// </summary>
        public bool bossBattu;
        /// <summary>
        /// The sections, played in index order. Every getter below reads parties[currentPartie]
        /// with no bounds check, so the array must be set by a factory first and currentPartie must
        /// stay below its length.
        /// </summary>
        public Partie[] parties;
        /// <summary>
        /// Starts at 0, the int default, and is only ever increased, by Update.
        /// </summary>
        public int currentPartie;
        /// <summary>
        /// Upper bound for advancing in Update. The factories here do not assign it, so the caller
        /// must set it to the number of sections built.
        /// </summary>
        public int nbParties;
        public Effect feu;

        /// <summary>
        /// These textures are static and shared by every Level. They stay null until LoadTexture
        /// runs. The digits follow the section and order of use: zone2_11 to zone2_14 fill section
        /// 0 of zone2, zone2_21 and zone2_22 fill section 1, and zone2_3 fills section 2.
        /// </summary>
        public static Texture2D zone1_1;
        public static Texture2D zone1_2;
        public static Texture2D zone1_3;
        public static Texture2D zone1_4;

        public static Texture2D zone2_11;
        public static Texture2D zone2_12;
        public static Texture2D zone2_13;
        public static Texture2D zone2_14;
        public static Texture2D zone2_21;
        public static Texture2D zone2_22;
        public static Texture2D zone2_3;

        public static Texture2D zone3_11;
        public static Texture2D zone3_12;
        public static Texture2D zone3_21;
        public static Texture2D zone3_22;
        public static Texture2D zone3_3;

        public static Texture2D zone4_11;
        public static Texture2D zone4_12;
        public static Texture2D zone4_21;
        public static Texture2D zone4_22;

        public static Texture2D zone5;

        /// <summary>
        /// Chosen by the factory. It selects the branch in both UpdatePartie and Update.
        /// </summary>
        public TypeLevel typelevel;

        /// <summary>
        /// Fills every static texture from the content pipeline under the ZoneN folders. It must
        /// run before any zoneNLevel factory, or addBackground receives null textures. A missing
        /// asset makes Content.Load throw, which leaves the fields after it unassigned.
        /// </summary>
        public static void LoadTexture(ContentManager Content)
        {
            Level.zone1_1 = Content.Load<Texture2D>("Zone1/zone1-1");
            Level.zone1_2 = Content.Load<Texture2D>("Zone1/zone1-2");
            Level.zone1_3 = Content.Load<Texture2D>("Zone1/zone1-3");
            Level.zone1_4 = Content.Load<Texture2D>("Zone1/zone1-4");
            Level.zone2_11 = Content.Load<Texture2D>("Zone2/zone2_1-1");
            Level.zone2_12 = Content.Load<Texture2D>("Zone2/zone2_1-2");
            Level.zone2_13 = Content.Load<Texture2D>("Zone2/zone2_1-3");
            Level.zone2_14 = Content.Load<Texture2D>("Zone2/zone2_1-4");
            Level.zone2_21 = Content.Load<Texture2D>("Zone2/zone2_2-1");
            Level.zone2_22 = Content.Load<Texture2D>("Zone2/zone2_2-2");
            Level.zone2_3 = Content.Load<Texture2D>("Zone2/zone2_3");
            Level.zone3_11 = Content.Load<Texture2D>("Zone3/zone3_1-1");
            Level.zone3_12 = Content.Load<Texture2D>("Zone3/zone3_1-2");
            Level.zone3_21 = Content.Load<Texture2D>("Zone3/zone3_2-1");
            Level.zone3_22 = Content.Load<Texture2D>("Zone3/zone3_2-2");
            Level.zone3_3 = Content.Load<Texture2D>("Zone3/zone3_3");
            Level.zone4_11 = Content.Load<Texture2D>("Zone4/zone4_1-1");
            Level.zone4_12 = Content.Load<Texture2D>("Zone4/zone4_1-2");
            Level.zone4_21 = Content.Load<Texture2D>("Zone4/zone4_2-1");
            Level.zone4_22 = Content.Load<Texture2D>("Zone4/zone4_2-2");
            Level.zone5 = Content.Load<Texture2D>("Zone5/zone5");
        }

        /// <summary>
        /// These four bounds queries forward to the current section, so their values change as soon
        /// as Update advances currentPartie. getLeft and getRight also take the position to test.
        /// </summary>
        public int getTop()
        {
            return parties[currentPartie].getTop();
        }

        public int getBottom()
        {
            return parties[currentPartie].getBottom();
        }

        public double getLeft(Vector2 v)
        {
            return parties[currentPartie].getLeft(v);
        }

        public double getRight(Vector2 v)
        {
            return parties[currentPartie].getRight(v);
        }

        /// <summary>
        /// Each of these four flags is read from the current zone of the current section, which is
        /// a two-level lookup: parties[currentPartie], then its zones[currentZone].
        /// </summary>
        public bool droite()
        {
            return parties[currentPartie].zones[parties[currentPartie].currentZone].droite;
        }

        public bool gauche()
        {
            return parties[currentPartie].zones[parties[currentPartie].currentZone].gauche;
        }

        public bool bas()
        {
            return parties[currentPartie].zones[parties[currentPartie].currentZone].bas;
        }

        public bool haut()
        {
            return parties[currentPartie].zones[parties[currentPartie].currentZone].haut;
        }

        /// <summary>
        /// Size and start point of the current section as set by the factory; for example, section
        /// 1 of zone2 reports a width of 4096 and a height of 720.
        /// </summary>
        public int width()
        {
            return parties[currentPartie].width;
        }

        public int height()
        {
            return parties[currentPartie].height;
        }

        public int startX()
        {
            return parties[currentPartie].startX;
        }

        public int startY()
        {
            return parties[currentPartie].startY;
        }

        /// <summary>
        /// Forwards to the current section's stage lookup, so it changes when the section advances.
        /// </summary>
        public Etape getEtape()
        {
            return parties[currentPartie].getEtape();
        }

        /// <summary>
        /// Only the current section is drawn. The offset v and the tint color are passed through
        /// unchanged.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Vector2 v, Color color)
        {
            parties[currentPartie].Draw(spriteBatch, v, color);
        }

        /// <summary>
        /// The scroll position is kept for each section, so moving to the next section switches to
        /// that section's own position, which every factory sets to (0,0). The int cast truncates
        /// toward zero: 12.7 gives 12.
        /// </summary>
        public int levelPositionX()
        {
            return (int)(parties[currentPartie].levelPosition.X);
        }

        /// <summary>
        /// Writes into the current section only. The other sections keep their own scroll values.
        /// </summary>
        public void setLevelPositionX(float x)
        {
            parties[currentPartie].levelPosition.X = x;
        }

        public void setLevelPositionY(float y)
        {
            parties[currentPartie].levelPosition.Y = y;
        }

        public int levelPositionY()
        {
            return (int)(parties[currentPartie].levelPosition.Y);
        }

        //-- Generique
        public void UpdatePartie(GamePadState keys, GamePadState previous, MyCollisionManager m)
        {
            // Handles the Y-button exits of sections marked inputFin. Each press is edge-detected
            // (Pressed now, Released in the previous state), so holding Y fires once. A trigger
            // sets partieTermine; whether Update then moves on is decided by the section's End().
            if (typelevel == TypeLevel.zone2)
            {
                if (currentPartie == 0)
                {
                    // Proximity test: the gap between the player's right collision limit and their
                    // X must be under 100 while the player is facing right. For example, a limit
                    // of 3950 with X at 3880 leaves 70 and passes.
                    if (m.collisionGetRightX(m.joueur) - m.joueur.position.X < 100 && m.joueur.lastDirectionH == Perso.DirectionHorizontale.droite)
                    {
                        if (keys.Buttons.Y == ButtonState.Pressed && previous.Buttons.Y == ButtonState.Released)
                        {
                            // Before the next section is used, the player is moved to (50,300) and
                            // both facing values are set to right, so the move does not carry the
                            // previous direction.
                            m.joueur.position.X = 50;
                            m.joueur.position.Y = 300;
                            parties[currentPartie].partieTermine = true;
                            m.joueur.currentDirectionH = m.joueur.lastDirectionH = Perso.DirectionHorizontale.droite;
                            // The section-1 track replaces the section-0 track in the same step
                            // that ends the section.
                            m.joueur.mysm.stopMZ2_1();
                            m.joueur.mysm.playMZ2_2();
                        }
                    }
                }
                else if (currentPartie == 1)
                {
                        // Here the exit is a fixed region rather than the proximity test: X above
                        // 3600 in a section 4096 wide, with Y below 450.
                        if (m.joueur.position.X > 3600 && m.joueur.position.Y < 450 && keys.Buttons.Y == ButtonState.Pressed
                            && previous.Buttons.Y == ButtonState.Released)
                        {
                            parties[currentPartie].partieTermine = true;
                            m.joueur.position.X = 50;
                            m.joueur.position.Y = 400;
                            m.joueur.currentDirectionH = m.joueur.lastDirectionH = Perso.DirectionHorizontale.droite;
                            m.joueur.mysm.stopMZ2_2();
                            // Switches to the boss track for section 2, which zone2Level builds
                            // without inputFin, so it has no Y exit here.
                            m.joueur.mysm.playMZ2Boss();
                        }
                }
                //-- END ZONE 2
            }
            else if (typelevel == TypeLevel.zone3)
            {
                if (currentPartie == 0)
                {
                    // The exit is a window on X (from 3500 to 3850) plus Y below 330. No music
                    // call is made here, so the track started for zone3 keeps playing into section
                    // 1 and is only stopped at section 1's exit.
                    if (m.joueur.position.X > 3500 && m.joueur.position.X < 3850 && m.joueur.position.Y < 330 &&
                        keys.Buttons.Y == ButtonState.Pressed && previous.Buttons.Y == ButtonState.Released)
                    {
                        m.joueur.position.X = 50;
                        m.joueur.position.Y = 300;
                        parties[currentPartie].partieTermine = true;
                        m.joueur.currentDirectionH = m.joueur.lastDirectionH = Perso.DirectionHorizontale.droite;
                    }
                }
                else if (currentPartie == 1)
                {
                    // The second zone3 exit is open-ended on X (above 3450), with the same Y limit
                    // of 330, and it starts the boss music.
                    if (m.joueur.position.X > 3450 && m.joueur.position.Y < 330 && keys.Buttons.Y == ButtonState.Pressed
                            && previous.Buttons.Y == ButtonState.Released)
                            {
                        parties[currentPartie].partieTermine = true;
                        m.joueur.position.X = 50;
                        m.joueur.position.Y = 400;
                        m.joueur.currentDirectionH = m.joueur.lastDirectionH = Perso.DirectionHorizontale.droite;
                        m.joueur.mysm.stopMZ3_1();
                        m.joueur.mysm.playMZ3Boss();

                    }
                }
            }
            else if (typelevel == TypeLevel.zone4)
            {
                // Same proximity test and reset to (50,300) as the first zone2 section, but
                // without any music change.
                if (currentPartie == 0)
                {
                    if (m.collisionGetRightX(m.joueur) - m.joueur.position.X < 100 && m.joueur.lastDirectionH == Perso.DirectionHorizontale.droite)
                    {
                        if (keys.Buttons.Y == ButtonState.Pressed && previous.Buttons.Y == ButtonState.Released)
                        {
                            m.joueur.position.X = 50;
                            m.joueur.position.Y = 300;
                            parties[currentPartie].partieTermine = true;
                            m.joueur.currentDirectionH = m.joueur.lastDirectionH = Perso.DirectionHorizontale.droite;
                        }
                    }
                }
                else if (currentPartie == 1)
                {

                    // zone4Level builds only sections 0 and 1, so this exit ends the final
                    // section. It just sets partieTermine, with no reposition and no music change.
                    if (m.collisionGetRightX(m.joueur) - m.joueur.position.X < 100 && m.joueur.lastDirectionH == Perso.DirectionHorizontale.droite)
                    {
                        if (keys.Buttons.Y == ButtonState.Pressed && previous.Buttons.Y == ButtonState.Released)
                        {
                            parties[currentPartie].partieTermine = true;
                        }
                    }
                }
                //-- END ZONE 4
            }
        }

        /// <summary>
        /// Per-frame step, and the order matters. First the current section updates with its own
        /// index. Then the exit input is checked only for inputFin sections. Then End() may advance
        /// currentPartie. Last, the zone-specific update runs on the section that is current after
        /// any advance, so a newly entered section already gets its zone update on the frame it
        /// starts.
        /// </summary>
        public void Update(GamePadState keys, GamePadState previous, MyCollisionManager m)
        {
            parties[currentPartie].Update(currentPartie);
            if (parties[currentPartie].inputFin)
                UpdatePartie(keys, previous, m);
            if (parties[currentPartie].End())
            {                               
                // Advances only while a next section exists. For example, with nbParties 3 the end
                // of section 2 fails 3 < 3 and sets bossBattu instead, leaving currentPartie at 2.
                if (currentPartie + 1 < nbParties)
                {
                    currentPartie++;
                }
                else
                    bossBattu = true;
            }

            switch (typelevel)
            {
                case TypeLevel.zone1:
                    parties[currentPartie].updateZone1();
                    if (typelevel == TypeLevel.zone1)
                    {
                        // Hard-coded watch on parties[0].etapes[4].vague[1].ennemis[0].
                        // addEnnnemisZ1 passes index 1 into etapes[4] for group 9, so this is tied
                        // to that group. Checking IsPlaying makes the track swap happen only once,
                        // because afterwards mZ1_1 is stopped.
                        if (parties[0].etapes[4].vague[1].ennemis[0].actif && m.joueur.mysm.mZ1_1.IsPlaying)
                        {
                            m.joueur.mysm.stopMZ1_1();
                            m.joueur.mysm.playMZ3Boss();
                        }
                    }
                    break;
                case TypeLevel.zone2:
                    // zone2 is the only zone-specific update that receives the section index; the
                    // others take no argument.
                    parties[currentPartie].updateZone2(currentPartie);
                    break;
                case TypeLevel.zone3:
                    parties[currentPartie].updateZone3();
                    break;
                case TypeLevel.zone4:
                    parties[currentPartie].updateZone4();
                    break;
                case TypeLevel.zone5:
                    parties[currentPartie].updateZone5();
                    break;
                case TypeLevel.soviet:
                    parties[currentPartie].updateSoviet();
                    break;
            }
        }

        /// <summary>
        /// Builds the single-section zone1 level from the parties array returned by
        /// Etape.EtapesZone1, then fills in that section's geometry. The width of 8192 equals 4
        /// textures × 2048. inputFin is not set here, and UpdatePartie has no zone1 branch either.
        /// </summary>
        public static Level zone1Level(ContentManager Content)
        {
            Level level = new Level();
            //-- PARTIE PRINCIPALE
            level.typelevel = TypeLevel.zone1;
            level.parties = Etape.EtapesZone1();
            level.parties[0].nbZones = 1;
            level.parties[0].nbTextures = 4;
            level.parties[0].width = 8192;
            level.parties[0].height = 720;
            level.parties[0].startX = 0;
            level.parties[0].startY = 0;
            // The source and destination rectangles are allocated one per texture and start empty.
            level.parties[0].rectDest = new Rectangle[4];
            level.parties[0].rectSource = new Rectangle[4];

            for (int i = 0; i < 4; i++)
            {
                level.parties[0].rectSource[i] = new Rectangle(0, 0, 0, 0);
            }

            for (int i = 0; i < 4; i++)
            {
                level.parties[0].rectDest[i] = new Rectangle(0, 0, 0, 0);
            }
            level.parties[0].zones = new Zone[1];
            // The textures array is sized from nbTextures, and exactly four addBackground calls
            // follow to match it.
            level.parties[0].textures = new Texture2D[level.parties[0].nbTextures];
            //- Création des données du background 
            level.parties[0].addZone(new Zone(0, 400, 0, 720, 8192, 400, 8192, 720, false, false, false, false));
            level.parties[0].addBackground(zone1_1);
            level.parties[0].addBackground(zone1_2);
            level.parties[0].addBackground(zone1_3);
            level.parties[0].addBackground(zone1_4);

            // Starts on the first texture with no scroll offset.
            level.parties[0].currentTexture = 0;
            level.parties[0].levelPosition.X = 0;
            level.parties[0].levelPosition.Y = 0;

            return level;
        }

        /// <summary>
        /// Builds zone2 as three sections: two scrolling ones that end by a Y press, then a
        /// single-screen one (width 1280) for the boss. Only sections 0 and 1 set inputFin, which
        /// matches the two zone2 branches in UpdatePartie.
        /// </summary>
        public static Level zone2Level(ContentManager Content)
        {
            Level level = new Level();
            level.typelevel = TypeLevel.zone2;
            //PARTIE 1 -------------------------------------| Zone désertique
            level.parties = Etape.EtapesZone2();
            level.parties[0].nbZones = 1;
            level.parties[0].nbTextures = 4;
            level.parties[0].width = 8192;
            level.parties[0].height = 720;
            level.parties[0].startX = 0;
            level.parties[0].startY = 0;
            level.parties[0].rectDest = new Rectangle[4];
            level.parties[0].rectSource = new Rectangle[4];

            for (int i = 0; i < 4; i++)
            {
                level.parties[0].rectSource[i] = new Rectangle(0, 0, 0, 0);
            }

            for (int i = 0; i < 4; i++)
            {
                level.parties[0].rectDest[i] = new Rectangle(0, 0, 0, 0);
            }
            level.parties[0].zones = new Zone[1];
            level.parties[0].textures = new Texture2D[level.parties[0].nbTextures];
            //- Création des données du background 
            level.parties[0].addZone(new Zone(0, 400, 0, 720, 7871, 400, 8190, 720, false, false, false, false));
            level.parties[0].addBackground(zone2_11);
            level.parties[0].addBackground(zone2_12);
            level.parties[0].addBackground(zone2_13);
            level.parties[0].addBackground(zone2_14);
            level.parties[0].currentTexture = 0;
            level.parties[0].levelPosition.X = 0;
            level.parties[0].levelPosition.Y = 0;
            // inputFin lets Update call UpdatePartie, which is the only place this section's exit
            // trigger is checked.
            level.parties[0].inputFin = true;
            //--------------------------------| Zone lucha libre
            //-- PARTIE 2
            level.parties[1].nbZones = 1;
            // Two textures, so the width is 2 × 2048 = 4096, and the rectangle and texture arrays
            // are sized 2 to match.
            level.parties[1].nbTextures = 2;
            level.parties[1].width = 4096;
            level.parties[1].height = 720;
            level.parties[1].startX = 0;
            level.parties[1].startY = 0;
            level.parties[1].rectDest = new Rectangle[2];
            level.parties[1].rectSource = new Rectangle[2];

            for (int i = 0; i < 2; i++)
            {
                level.parties[1].rectSource[i] = new Rectangle(0, 0, 0, 0);
            }

            for (int i = 0; i < 2; i++)
            {
                level.parties[1].rectDest[i] = new Rectangle(0, 0, 0, 0);
            }
            level.parties[1].zones = new Zone[1];
            level.parties[1].textures = new Texture2D[2];
            //- Création des données du background 
            level.parties[1].addZone(new Zone(0, 460, 0, 720, 4096, 460, 4096, 720, false, false, false, false));
            level.parties[1].addBackground(zone2_21);
            level.parties[1].addBackground(zone2_22);
            level.parties[1].currentTexture = 0;
            level.parties[1].levelPosition.X = 0;
            level.parties[1].levelPosition.Y = 0;
            level.parties[1].inputFin = true;
            //--------------------------
            //-- PARTIE 3
            level.parties[2].nbZones = 1;
            // A single-screen section: one texture, width 1280, and no inputFin, so its exit input
            // is never checked.
            level.parties[2].nbTextures = 1;
            level.parties[2].width = 1280;
            level.parties[2].height = 720;
            level.parties[2].startX = 0;
            level.parties[2].startY = 0;
            level.parties[2].rectDest = new Rectangle[1];
            level.parties[2].rectSource = new Rectangle[1];

            for (int i = 0; i < 1; i++)
            {
                level.parties[2].rectSource[i] = new Rectangle(0, 0, 0, 0);
            }

            for (int i = 0; i < 1; i++)
            {
                level.parties[2].rectDest[i] = new Rectangle(0, 0, 0, 0);
            }
            level.parties[2].zones = new Zone[1];
            level.parties[2].textures = new Texture2D[1];
            //- Création des données du background 
            level.parties[2].addZone(new Zone(0, 420, 0, 720, 1280, 420, 1280, 720, false, false, false, false));
            level.parties[2].addBackground(zone2_3);
            level.parties[2].currentTexture = 0;
            level.parties[2].levelPosition.X = 0;
            level.parties[2].levelPosition.Y = 0;
            //------------------------------------------------------------------------------

            return level;
        }

        /// <summary>
        /// Builds zone3 as three sections shaped like zone2's (two scrolling ones 4096 wide with
        /// inputFin, then a 1280-wide single screen), using the zone3 textures and different zone
        /// values.
        /// </summary>
        public static Level zone3Level(ContentManager Content)
        {
            Level level = new Level();
            //-- PARTIE LEVEL 1
            level.typelevel = TypeLevel.zone3;
            level.parties = Etape.EtapesZone3();
            level.parties[0].nbZones = 1;
            level.parties[0].nbTextures = 2;
            level.parties[0].width = 4096;
            level.parties[0].height = 720;
            level.parties[0].startX = 0;
            level.parties[0].startY = 0;
            level.parties[0].rectDest = new Rectangle[2];
            level.parties[0].rectSource = new Rectangle[2];
            for (int i = 0; i < 2; i++)
            {
                level.parties[0].rectSource[i] = new Rectangle(0, 0, 0, 0);
            }
            for (int i = 0; i < 2; i++)
            {
                level.parties[0].rectDest[i] = new Rectangle(0, 0, 0, 0);
            }
            level.parties[0].zones = new Zone[1];
            level.parties[0].textures = new Texture2D[2];
            //- Création des données du background 
            level.parties[0].addZone(new Zone(0, 500, 0, 720, 4096, 500, 4096, 720, false, false, false, false));
            level.parties[0].addBackground(zone3_11);
            level.parties[0].addBackground(zone3_12);
            level.parties[0].currentTexture = 0;
            level.parties[0].levelPosition.X = 0;
            level.parties[0].levelPosition.Y = 0;
            // Needed for the first zone3 exit window in UpdatePartie to be checked at all.
            level.parties[0].inputFin = true;
            //-- PARTIE LEVEL 2------------------| Zone Ville -----------------------
            level.parties[1].nbZones = 1;
            level.parties[1].nbTextures = 2;
            level.parties[1].width = 4096;
            level.parties[1].height = 720;
            level.parties[1].startX = 0;
            level.parties[1].startY = 0;
            level.parties[1].rectDest = new Rectangle[2];
            level.parties[1].rectSource = new Rectangle[2];
            for (int i = 0; i < 2; i++)
            {
                level.parties[1].rectSource[i] = new Rectangle(0, 0, 0, 0);
            }
            for (int i = 0; i < 2; i++)
            {
                level.parties[1].rectDest[i] = new Rectangle(0, 0, 0, 0);
            }
            level.parties[1].zones = new Zone[1];
            level.parties[1].textures = new Texture2D[2];
            //- Création des données du background 
            level.parties[1].addZone(new Zone(0, 500, 0, 720, 4096, 500, 4096, 720, false, false, false, false));
            level.parties[1].addBackground(zone3_21);
            level.parties[1].addBackground(zone3_22);
            level.parties[1].currentTexture = 0;
            level.parties[1].levelPosition.X = 0;
            level.parties[1].levelPosition.Y = 0;
            // Needed for the second zone3 exit, which also starts the boss music.
            level.parties[1].inputFin = true;
            //-------------------------------------| Zone du chateau d'eau
            //-- PARTIE LEVEL 3 (BOSS AVION)
            level.parties[2].nbZones = 1;
            // The final zone3 section is a single screen with one texture and no inputFin.
            level.parties[2].nbTextures = 1;
            level.parties[2].width = 1280;
            level.parties[2].height = 720;
            level.parties[2].startX = 0;
            level.parties[2].startY = 0;
            level.parties[2].rectDest = new Rectangle[1];
            level.parties[2].rectSource = new Rectangle[1];
            for (int i = 0; i < 1; i++)
            {
                level.parties[2].rectSource[i] = new Rectangle(0, 0, 0, 0);
            }
            for (int i = 0; i < 1; i++)
            {
                level.parties[2].rectDest[i] = new Rectangle(0, 0, 0, 0);
            }
            level.parties[2].zones = new Zone[1];
            level.parties[2].textures = new Texture2D[1];
            //- Création des données du background 
            level.parties[2].addZone(new Zone(0, 420, 0, 720, 1280, 420, 1280, 720, false, false, false, false));
            level.parties[2].addBackground(zone3_3);
            level.parties[2].currentTexture = 0;
            level.parties[2].levelPosition.X = 0;
            level.parties[2].levelPosition.Y = 0;

            return level;
        }

        /// <summary>
        /// Builds zone4 as two scrolling sections 4096 wide. Both set inputFin, and there is no
        /// separate single-screen section.
        /// </summary>
        public static Level zone4Level(ContentManager Content)
        {
            Level level = new Level();
            //-- PARTIE LEVEL 1
            level.typelevel = TypeLevel.zone4;
            level.parties = Etape.EtapesZone4();
            level.parties[0].nbZones = 1;
            level.parties[0].nbTextures = 2;
            level.parties[0].width = 4096;
            level.parties[0].height = 720;
            level.parties[0].startX = 0;
            level.parties[0].startY = 0;
            level.parties[0].rectDest = new Rectangle[2];
            level.parties[0].rectSource = new Rectangle[2];
            for (int i = 0; i < 2; i++)
            {
                level.parties[0].rectSource[i] = new Rectangle(0, 0, 0, 0);
            }
            for (int i = 0; i < 2; i++)
            {
                level.parties[0].rectDest[i] = new Rectangle(0, 0, 0, 0);
            }
            level.parties[0].zones = new Zone[1];
            level.parties[0].textures = new Texture2D[2];
            //- Création des données du background 
            level.parties[0].addZone(new Zone(0, 490, 0, 720, 3700, 490, 3930, 720, false, false, false, false));
            level.parties[0].addBackground(zone4_11);
            level.parties[0].addBackground(zone4_12);
            level.parties[0].currentTexture = 0;
            level.parties[0].levelPosition.X = 0;
            level.parties[0].levelPosition.Y = 0;
            // Enables the proximity exit checked in the first zone4 branch of UpdatePartie.
            level.parties[0].inputFin = true;
            //-- PARTIE LEVEL 2------------------| Zone croix noire -----------------------
            level.parties[1].nbZones = 1;
            level.parties[1].nbTextures = 2;
            level.parties[1].width = 4096;
            level.parties[1].height = 720;
            level.parties[1].startX = 0;
            level.parties[1].startY = 0;
            level.parties[1].rectDest = new Rectangle[2];
            level.parties[1].rectSource = new Rectangle[2];
            for (int i = 0; i < 2; i++)
            {
                level.parties[1].rectSource[i] = new Rectangle(0, 0, 0, 0);
            }
            for (int i = 0; i < 2; i++)
            {
                level.parties[1].rectDest[i] = new Rectangle(0, 0, 0, 0);
            }
            level.parties[1].zones = new Zone[1];
            level.parties[1].textures = new Texture2D[2];
            //- Création des données du background 
            level.parties[1].addZone(new Zone(0, 470, 0, 720, 3816, 470, 4064, 720, false, false, false, false));
            level.parties[1].addBackground(zone4_21);
            level.parties[1].addBackground(zone4_22);
            level.parties[1].currentTexture = 0;
            level.parties[1].levelPosition.X = 0;
            level.parties[1].levelPosition.Y = 0;
            // Enables the final zone4 exit, which only marks the section as finished.
            level.parties[1].inputFin = true;            

            return level;
        }

        /// <summary>
        /// Builds zone5 as one single-screen section with one texture. UpdatePartie has no zone5
        /// branch, so only End() can finish it.
        /// </summary>
        public static Level zone5Level(ContentManager Content)
        {
            Level level = new Level();
            //-- PARTIE LEVEL 1
            level.typelevel = TypeLevel.zone5;
            level.parties = Etape.EtapesZone5();
            level.parties[0].nbZones = 1;
            level.parties[0].nbTextures = 1;
            level.parties[0].width = 1280;
            level.parties[0].height = 720;
            level.parties[0].startX = 0;
            level.parties[0].startY = 0;
            level.parties[0].rectDest = new Rectangle[1];
            level.parties[0].rectSource = new Rectangle[1];
            for (int i = 0; i < 1; i++)
            {
                level.parties[0].rectSource[i] = new Rectangle(0, 0, 0, 0);
            }
            for (int i = 0; i < 1; i++)
            {
                level.parties[0].rectDest[i] = new Rectangle(0, 0, 0, 0);
            }
            level.parties[0].zones = new Zone[1];
            level.parties[0].textures = new Texture2D[1];
            //- Création des données du background 
            level.parties[0].addZone(new Zone(0, 465, 0, 720, 1280, 465, 1280, 720, false, false, false, false));
            level.parties[0].addBackground(zone5);
            level.parties[0].currentTexture = 0;
            level.parties[0].levelPosition.X = 0;
            level.parties[0].levelPosition.Y = 0;

            return level;
        }

        /// <summary>
        /// Spreads the groups by their position in l, two per stage of section 0: groups 0–1 go to
        /// etapes[0] slots 0–1, and so on up to groups 8–9 in etapes[4]. For example, group 7 lands
        /// in etapes[3] slot 1. Groups from index 10 on are skipped, although cpt keeps counting. A
        /// null l makes the foreach throw.
        /// </summary>
        public void addEnnnemisZ1(Ennemi[][] l)
        {
            int cpt = 0;
            foreach (Ennemi[] m in l)
            {
                if (cpt < 2)
                    parties[0].etapes[0].addEnnemis(cpt, m);
                else if (cpt < 4)
                    parties[0].etapes[1].addEnnemis(cpt - 2, m);
                else if (cpt < 6)
                    parties[0].etapes[2].addEnnemis(cpt - 4, m);
                else if (cpt < 8)
                    parties[0].etapes[3].addEnnemis(cpt - 6, m);
                else if (cpt < 10)
                    parties[0].etapes[4].addEnnemis(cpt - 8, m);
                cpt++;
            }
        }

        /// <summary>
        /// Section 0 takes 1, 2, 3 and 2 groups into its four stages; section 1 takes 2 and 2;
        /// section 2 takes only group 12. For example, group 5 goes to parties[0].etapes[2] slot 2
        /// (5 − 3). Groups past 12 are skipped.
        /// </summary>
        public void addEnnnemisZ2(Ennemi[][] l)
        {
            int cpt = 0;
            foreach (Ennemi[] m in l)
            {
                if (cpt < 1)
                    parties[0].etapes[0].addEnnemis(cpt, m);
                else if (cpt < 3)
                    parties[0].etapes[1].addEnnemis(cpt - 1, m);
                else if (cpt < 6)
                    parties[0].etapes[2].addEnnemis(cpt - 3, m);
                else if (cpt < 8)
                    parties[0].etapes[3].addEnnemis(cpt - 6, m);
                    //-- PARTIE 2
                else if (cpt < 10)
                    parties[1].etapes[0].addEnnemis(cpt - 8, m);
                else if (cpt < 12)
                    parties[1].etapes[1].addEnnemis(cpt - 10, m);                
                //-- PARTIE 3
                else if (cpt == 12)
                    parties[2].etapes[0].addEnnemis(cpt - 12, m);               
                cpt++;
            }
        }

        /// <summary>
        /// Sections 0 and 1 each take two stages of two groups, and group 8 alone goes to section
        /// 2's first stage. For example, group 7 goes to parties[1].etapes[1] slot 1. Later groups
        /// are skipped.
        /// </summary>
        public void addEnnnemisZ3(Ennemi[][] l)
        {
            int cpt = 0;
            foreach (Ennemi[] m in l)
            {
                if (cpt < 2)
                    parties[0].etapes[0].addEnnemis(cpt, m);
                else if (cpt < 4)
                    parties[0].etapes[1].addEnnemis(cpt - 2, m);
                else if (cpt < 6)
                    parties[1].etapes[0].addEnnemis(cpt - 4, m);
                else if (cpt < 8)
                    parties[1].etapes[1].addEnnemis(cpt - 6, m);                
                else if (cpt == 8)
                    parties[2].etapes[0].addEnnemis(cpt - 8, m);                
                cpt++;
            }
        }

        /// <summary>
        /// Section 0 takes 5 groups, then 3; section 1 takes 2, then 2. For example, group 9 goes
        /// to parties[1].etapes[0] slot 1. Groups from 12 on are skipped.
        /// </summary>
        public void addEnnnemisZ4(Ennemi[][] l)
        {
            int cpt = 0;
            foreach (Ennemi[] m in l)
            {
                if (cpt < 5)
                    parties[0].etapes[0].addEnnemis(cpt, m);
                else if (cpt < 8)
                    parties[0].etapes[1].addEnnemis(cpt - 5, m);
                else if (cpt < 10)
                    parties[1].etapes[0].addEnnemis(cpt - 8, m);
                else if (cpt < 12)
                    parties[1].etapes[1].addEnnemis(cpt - 10, m);
                cpt++;
            }
        }

        /// <summary>
        /// Only the first group is used, in slot 0 of the single stage; every later group is
        /// counted and skipped.
        /// </summary>
        public void addEnnnemisZ5(Ennemi[][] l)
        {
            int cpt = 0;
            foreach (Ennemi[] m in l)
            {
                if (cpt < 1)
                    parties[0].etapes[0].addEnnemis(cpt, m);
                cpt++;
            }
        }
    }
}
