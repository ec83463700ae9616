/*
 * Holds one section of the game as a list of Etape steps, a set of Zone objects and a row or grid
 * of background textures. Update runs the current step, moves to the next one when it reports End,
 * and sets partieTermine after the last step unless inputFin is set. The zone getters forward the
 * player's bounds to the Zone at currentZone. The update* methods turn levelPosition into one
 * source and one destination rectangle per texture, so that a 1280x720 window is cut out of
 * textures laid side by side at 2048 pixel intervals, and textures off screen get zero-size
 * rectangles. Draw then renders every texture with its pair of rectangles, so the matching update
 * method has to run before Draw in each frame, and the caller has to allocate etapes, zones,
 * textures, rectDest and rectSource first.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace persoLib
{
    /* Classe qui gère les différentes parties du jeu
     * une partie peut être un niveau, un écran de transition,...
     */
    public class Partie
    {
        public int width;
        public int height;
        public int startX, startY;
        /// <summary>
        /// When true, Update never sets partieTermine, so the part stays on its last step even
        /// after that step reports End.
        /// </summary>
        public bool inputFin;
        /// <summary>
        /// Filled by the caller; Update reads it from index 0 up to nbEtapes - 1, so it needs at
        /// least nbEtapes entries.
        /// </summary>
        public Etape[] etapes; // étapes qui composent la partie
        /// <summary>
        /// Only Update changes it, one step at a time, and it never goes past nbEtapes - 1.
        /// </summary>
        public int currentEtape;// étape courante
        /// <summary>
        /// Set once by the constructor; Update treats it as the number of steps to run through.
        /// </summary>
        public int nbEtapes;
        /// <summary>
        /// Set only by Update and read through End; nothing in this class resets it to false.
        /// </summary>
        public bool partieTermine;
        /// <summary>
        /// The loops in the update methods and in Draw run from 0 to nbTextures - 1, so textures,
        /// rectDest and rectSource must each hold at least this many entries.
        /// </summary>
        public int nbTextures;//nb de textures qui compose le background dans une même partie
        /// <summary>
        /// Next free slot for addBackground; starting from 0, the first texture added gets index 0,
        /// which the update methods treat as the leftmost strip.
        /// </summary>
        public int cptTextures;//compteur pour remplir le tableau de textures
        /// <summary>
        /// Index of the texture shown at the left edge (and in updateSoviet, the top edge) of the
        /// screen; most update methods pick it from levelPosition, but updateZone2 with cp 2 and
        /// updateZone5 keep whatever value it already holds.
        /// </summary>
        public int currentTexture;
        public Texture2D[] textures;
        /// <summary>
        /// Every zone getter below indexes zones with this value, so it must point at a slot filled
        /// by addZone.
        /// </summary>
        public int currentZone;
        public Zone[] zones;
        public int nbZones;
        /// <summary>
        /// Next free slot for addZone, starting at 0.
        /// </summary>
        public int cptZones;

        /// <summary>
        /// Scroll offset of the window in background pixels; X picks the horizontal strip and, in
        /// updateSoviet, Y picks the row as well.
        /// </summary>
        public Vector2 levelPosition;
        /// <summary>
        /// Screen rectangles, one per texture index; an entry with zero width and height makes Draw
        /// show nothing for that texture.
        /// </summary>
        public Rectangle[] rectDest;
        /// <summary>
        /// Rectangles read from each texture, kept in step with rectDest; when a source and its
        /// destination share the same size the texture is drawn without scaling.
        /// </summary>
        public Rectangle[] rectSource;

        /// <summary>
        /// Only stores the step count; every array field stays null until the caller assigns it,
        /// and every method that indexes an array relies on that.
        /// </summary>
        public Partie(int nb)
        {
            this.nbEtapes = nb;
        }

        /// <summary>
        /// Runs one frame of the current step. A step that ends is replaced by the next one, which
        /// is first updated on the following call, not on this one. Example with nbEtapes = 3: when
        /// step 2 reports End, 2 + 1 &lt; 3 fails, so partieTermine becomes true unless inputFin is
        /// set.
        /// </summary>
        public void Update(int currentPartie)
        {
            // The step is updated before End is asked, so End sees the state after this frame.
            etapes[currentEtape].Update();
            if (etapes[currentEtape].End())
            {
                // Advancing by one per call means that if several steps end at once, it still
                // takes one frame per step to move through them.
                if (currentEtape + 1 < nbEtapes)
                    currentEtape++;
                else
                {
                    // With inputFin true the part stays on its last step and End keeps returning
                    // false until inputFin changes.
                    if (inputFin == false) this.partieTermine = true;
                }
            }
        }

        /// <summary>
        /// Appends to zones in call order; the array must already have room for another entry, or
        /// the indexing throws IndexOutOfRangeException.
        /// </summary>
        public void addZone(Zone z)
        {
            // The slot number is the index that currentZone must later take to select this zone.
            zones[cptZones] = z;
            cptZones++;
        }

        /// <summary>
        /// Appends in call order, and that order is the layout: index 0 is drawn from level X 0,
        /// index 1 from 2048, and so on. In updateSoviet indices 0 and 1 form the top row and 2 and
        /// 3 the bottom row.
        /// </summary>
        public void addBackground(Texture2D t)
        {
            textures[cptTextures] = t;
            cptTextures++;
        }

        /// <summary>
        /// Reports the flag set by Update; it does not check the steps itself.
        /// </summary>
        public bool End()
        {
            return this.partieTermine;
        }

        /// <summary>
        /// Forwards to the zone selected by currentZone; the result depends only on that zone.
        /// </summary>
        public int getTop()
        {
            return zones[currentZone].getTop();
        }

        /// <summary>
        /// Same forwarding as getTop, for the lower bound.
        /// </summary>
        public int getBottom()
        {
            return zones[currentZone].getBottom();
        }

        /// <summary>
        /// Passes the player's position on to the current zone, which returns the left limit as a
        /// double.
        /// </summary>
        public double getLeft(Vector2 v)//le vecteur en entrée est le vecteur position du joueur
        {
            return zones[currentZone].getLeft(v);
        }

        /// <summary>
        /// Same forwarding as getLeft, for the right limit.
        /// </summary>
        public double getRight(Vector2 v)//le vecteur en entrée est le vecteur position du joueur
        {
            return zones[currentZone].getRight(v);
        }
        

        /// <summary>
        /// Returns the step currently being updated; after the last step it keeps returning that
        /// last step.
        /// </summary>
        public Etape getEtape()
        {
            return this.etapes[currentEtape];
        }

        /*
         * méthodes permettant de gérer l'affichage du background
         * update[ZoneNb] écris les valeu nécessaire dans les rectangle rectDest et
         * rectSource pour pouvoir écrire les bones textures en fct de l'avancée du joueur 
         * c'est à dire en fonction de la position du levelPosition
         */
        
        public void updateZone1()//niveau 1 zone 1
        {
            // Each texture is taken to span 2048 pixels of level width: X = 3000 gives texture 1,
            // since 2048 <= 3000 < 4096, and any X at or beyond 6144 gives texture 3.
            if (levelPosition.X < 2048)
                currentTexture = 0;
            else if (levelPosition.X < 2048 * 2)
                currentTexture = 1;
            else if (levelPosition.X < 2048 * 3)
                currentTexture = 2;
            else
                currentTexture = 3;

            // Texture 0 starts at level X 0, so the level offset can be used directly as the
            // source offset.
            if (currentTexture == 0)
            {
                rectDest[currentTexture].X = 0;
                // Example: with levelPosition.X = 500 the slice starts 500 pixels into texture 0.
                rectSource[currentTexture].X = (int)levelPosition.X;

                rectDest[currentTexture].Y = 0;
                rectSource[currentTexture].Y = (int)levelPosition.Y;
                // When the pixels left between the offset and the texture's right edge cover the
                // full 1280 screen width, this texture alone fills the screen.
                if (textures[currentTexture].Width - levelPosition.X >= 1280)
                {
                    rectSource[currentTexture].Width = 1280;
                    rectDest[currentTexture].Width = 1280;
                    // Every other texture is zeroed so that Draw, which draws them all, puts
                    // nothing of them on screen.
                    for (int i = 0; i < nbTextures; i++)
                    {
                        if (i != currentTexture)
                        {
                            rectSource[i].Height = 0;
                            rectDest[i].Height = 0;
                            rectSource[i].Width = 0;
                            rectDest[i].Width = 0;
                            rectSource[i].X = 0;
                            rectDest[i].X = 0;
                            rectSource[i].Y = 0;
                            rectDest[i].Y = 0;
                        }
                    }
                }
                else if (textures[currentTexture].Width - levelPosition.X < 1280)
                {
                    // The chained assignment stores one value three times: the remaining width
                    // becomes both the width of the current slice and the screen X at which the
                    // next texture begins, so the two slices meet with no gap.
                    rectDest[currentTexture + 1].X = rectDest[currentTexture].Width = rectSource[currentTexture].Width = (int)(textures[currentTexture].Width - levelPosition.X);
                    // 1280 minus the first slice's width, so the two destination widths always add
                    // up to the screen width.
                    rectDest[currentTexture + 1].Width =rectSource[currentTexture + 1].Width= 1280 - (int)(textures[currentTexture].Width - levelPosition.X);
                    // The current texture's height is set after the branches; the neighbour's has
                    // to be set here because that final step only covers currentTexture.
                    rectDest[currentTexture + 1].Height = rectSource[currentTexture + 1].Height = 720;
                    // Both slices read the same rows, so the image stays aligned across the seam.
                    rectSource[currentTexture + 1].Y = (int)levelPosition.Y;
                    // The next texture is read from its left edge, which continues where the
                    // current texture ends.
                    rectSource[currentTexture + 1].X = 0;

                    // Only the two visible textures are kept. This branch needs index
                    // currentTexture + 1 to exist in textures, rectDest and rectSource.
                    for (int i = 0; i < nbTextures; i++)
                    {
                        if (i != currentTexture && i != currentTexture+1)
                        {
                            rectSource[i].Height = 0;
                            rectDest[i].Height = 0;
                            rectSource[i].Width = 0;
                            rectDest[i].Width = 0;
                            rectSource[i].X = 0;
                            rectDest[i].X = 0;
                            rectSource[i].Y = 0;
                            rectDest[i].Y = 0;
                        }
                    }
                }
            }
            else if (currentTexture == 1)
            {
                // Only the source offset changes with the strip; on screen the slice always starts
                // at column 0.
                rectDest[currentTexture].X = 0;
                // Subtracting the strip's start converts a level X into a column within texture 1:
                // X = 3000 gives column 952.
                rectSource[currentTexture].X = (int)levelPosition.X - 2048;

                rectDest[currentTexture].Y = 0;
                rectSource[currentTexture].Y = (int)levelPosition.Y;
                // The local offset assumes texture 1 begins at level X 2048, which holds only if
                // texture 0 is 2048 pixels wide.
                if (textures[currentTexture].Width - (levelPosition.X - 2048) >= 1280)
                {
                    rectSource[currentTexture].Width = 1280;
                    rectDest[currentTexture].Width = 1280;
                   
                    for (int i = 0; i < nbTextures; i++)
                    {
                        if (i != currentTexture)
                        {
                            rectSource[i].Height = 0;
                            rectDest[i].Height = 0;
                            rectSource[i].Width = 0;
                            rectDest[i].Width = 0;
                            rectSource[i].X = 0;
                            rectDest[i].X = 0;
                            rectSource[i].Y = 0;
                            rectDest[i].Y = 0;
                        }
                    }
                }
                else if (textures[currentTexture].Width - (levelPosition.X - 2048) < 1280)
                {
                    // Same split as for texture 0 but measured from 2048; example with 2048-wide
                    // textures and X = 3500: column 1452, so 596 pixels come from texture 1 and
                    // 684 from texture 2.
                    rectDest[currentTexture + 1].X = rectDest[currentTexture].Width =  rectSource[currentTexture].Width = (int)(textures[currentTexture].Width - (levelPosition.X - 2048));
                    rectDest[currentTexture + 1].Width = rectSource[currentTexture + 1].Width = 1280 - (int)(textures[currentTexture].Width - (levelPosition.X - 2048));
                    rectDest[currentTexture + 1].Height = rectSource[currentTexture + 1].Height = 720;
                    rectSource[currentTexture + 1].Y = (int)levelPosition.Y;
                    rectSource[currentTexture + 1].X = 0;

                    // Clears everything except textures 1 and 2.
                    for (int i = 0; i < nbTextures; i++)
                    {
                        if (i != currentTexture && i != currentTexture + 1)
                        {
                            rectSource[i].Height = 0;
                            rectDest[i].Height = 0;
                            rectSource[i].Width = 0;
                            rectDest[i].Width = 0;
                            rectSource[i].X = 0;
                            rectDest[i].X = 0;
                            rectSource[i].Y = 0;
                            rectDest[i].Y = 0;
                        }
                    }
                }
            }
            else if (currentTexture == 2)
            {
                rectDest[currentTexture].X = 0;
                // Texture 2 starts at level X 4096, twice the strip width.
                rectSource[currentTexture].X = (int)levelPosition.X - 4096;

                rectDest[currentTexture].Y = 0;
                rectSource[currentTexture].Y = (int)levelPosition.Y;
                // Same check as the earlier strips, applied to the column inside texture 2.
                if (textures[currentTexture].Width - (levelPosition.X - 4096) >= 1280)
                {
                    rectSource[currentTexture].Width = 1280;
                    rectDest[currentTexture].Width = 1280;
                   
                    for (int i = 0; i < nbTextures; i++)
                    {
                        if (i != currentTexture)
                        {
                            rectSource[i].Height = 0;
                            rectDest[i].Height = 0;
                            rectSource[i].Width = 0;
                            rectDest[i].Width = 0;
                            rectSource[i].X = 0;
                            rectDest[i].X = 0;
                            rectSource[i].Y = 0;
                            rectDest[i].Y = 0;
                        }
                    }
                }
                else if (textures[currentTexture].Width - (levelPosition.X - 4096) < 1280)
                {
                    // The split measured from 4096; the following strip, texture 3, supplies the
                    // rest of the screen.
                    rectDest[currentTexture+1].X= rectDest[currentTexture].Width =rectSource[currentTexture].Width = (int)(textures[currentTexture].Width - (levelPosition.X - 4096));
                    rectDest[currentTexture + 1].Width =rectSource[currentTexture+1].Width = 1280 -  (int)(textures[currentTexture].Width - (levelPosition.X - 4096));
                    rectDest[currentTexture + 1].Height =rectSource[currentTexture+1].Height = 720;
                    rectSource[currentTexture + 1].Y = (int)levelPosition.Y;
                    rectSource[currentTexture + 1].X = 0;

                    for (int i = 0; i < nbTextures; i++)
                    {
                        if (i != currentTexture && i != currentTexture + 1)
                        {
                            rectSource[i].Height = 0;
                            rectDest[i].Height = 0;
                            rectSource[i].Width = 0;
                            rectDest[i].Width = 0;
                            rectSource[i].X = 0;
                            rectDest[i].X = 0;
                            rectSource[i].Y = 0;
                            rectDest[i].Y = 0;
                        }
                    }
                }
            }
            else if (currentTexture == 3)
            {
                rectDest[currentTexture].X = 0;
                // Texture 3 starts at 6144 and is the last strip, so it never shares the screen
                // with a next texture and always supplies a full 1280-wide slice.
                rectSource[currentTexture].X = (int)levelPosition.X - 6144;

                rectDest[currentTexture].Y = 0;
                rectSource[currentTexture].Y = (int)levelPosition.Y;
                // The fixed width is taken from texture 3 whatever column the offset reaches.
                rectSource[currentTexture].Width = 1280;
                rectDest[currentTexture].Width = 1280;
                rectDest[currentTexture].Height =720;
                rectSource[currentTexture].Height =720;
                // Clears the three other strips, since nothing but texture 3 is shown in this
                // case.
                for (int i = 0; i < nbTextures; i++)
                {
                    if (i != currentTexture)
                    {
                        rectSource[i].Height = 0;
                        rectDest[i].Height = 0;
                        rectSource[i].Width = 0;
                        rectDest[i].Width = 0;
                        rectSource[i].X = 0;
                        rectDest[i].X = 0;
                        rectSource[i].Y = 0;
                        rectDest[i].Y = 0;
                    }
                }
            }
            // Runs after every branch, so the current texture gets full window height even in
            // branches that only set widths.
            rectSource[currentTexture].Height = 720; // hard coded valu for the height corresponds to our window height u can add an attribute in Etape or partie wich is the texture height
            rectDest[currentTexture].Height = 720;
        }

        /// <summary>
        /// Sets textures 0 and 1 to the same 1280x720 window at levelPosition, so both layers move
        /// together. Destination X and Y are not written here; if nothing else sets them they stay
        /// at 0, the default for Rectangle array elements.
        /// </summary>
        public void updateToit()//niveau 1 ciel/fond
        {
            // The full level offset is used with no strip subtraction, so each layer is read as
            // one texture.
            rectSource[0].X = (int)levelPosition.X;
            rectSource[0].Y = (int)levelPosition.Y;
            rectSource[0].Width = 1280;
            rectSource[0].Height = 720;
            rectDest[0].Width = 1280;
            rectDest[0].Height = 720;

            // The second layer gets the same source window as the first, so DrawBackToit and
            // DrawFrontToit cover the same part of the level.
            rectSource[1].X = (int)levelPosition.X;
            rectSource[1].Y = (int)levelPosition.Y;
            rectSource[1].Width = 1280;
            rectSource[1].Height = 720;
            rectDest[1].Width = 1280;
            rectDest[1].Height = 720;
        }

        /// <summary>
        /// cp chooses the layout: 0 is the four-strip scheme of updateZone1, 1 a two-strip scheme,
        /// and 2 a single texture with no strip choice. Any other value leaves every rectangle as
        /// it was.
        /// </summary>
        public void updateZone2(int cp)
        {
            // Same thresholds and strip offsets as updateZone1: 0, 2048, 4096 and 6144.
            if (cp == 0)
            {
                // Example: X = 5000 is past 4096 but below 6144, so texture 2 is used.
                if(levelPosition.X < 2048)
                    currentTexture = 0;
                else if(levelPosition.X < 2048*2)
                    currentTexture = 1;
                else if(levelPosition.X < 2048*3)
                    currentTexture = 2;
                else
                    currentTexture = 3;

                if(currentTexture == 0){
                    rectDest[currentTexture].X = 0;
                    rectSource[currentTexture].X = (int)levelPosition.X;

                    rectDest[currentTexture].Y = 0;
                    rectSource[currentTexture].Y = (int)levelPosition.Y;
                    // Texture 0 alone covers the screen when at least 1280 columns remain to its
                    // right.
                    if(textures[currentTexture].Width - levelPosition.X >= 1280){
                        rectSource[currentTexture].Width = 1280;
                        rectDest[currentTexture].Width = 1280;
                        for (int i = 0; i < nbTextures; i++)
                        {
                            if (i != currentTexture)
                            {
                                rectSource[i].Height = 0;
                                rectDest[i].Height = 0;
                                rectSource[i].Width = 0;
                                rectDest[i].Width = 0;
                                rectSource[i].X = 0;
                                rectDest[i].X = 0;
                                rectSource[i].Y = 0;
                                rectDest[i].Y = 0;
                            }
                        }
                    }
                    else if(textures[currentTexture].Width - levelPosition.X < 1280){
                        // Example with a 2048-wide texture 0 and X = 1800: 248 columns come from
                        // texture 0 and 1032 from texture 1, which is drawn starting at screen X
                        // 248.
                        rectDest[currentTexture+1].X = rectDest[currentTexture].Width = rectSource[currentTexture].Width = (int)(textures[currentTexture].Width - levelPosition.X);
                        rectDest[currentTexture+1].Width =rectSource[currentTexture+1].Width= 1280 - (int)(textures[currentTexture].Width - levelPosition.X);
                        rectDest[currentTexture+1].Height = rectSource[currentTexture+1].Height = 720;
                        rectSource[currentTexture + 1].Y = (int)levelPosition.Y;
                        rectSource[currentTexture + 1].X = 0;

                        for (int i = 0; i < nbTextures; i++)
                        {
                            if (i != currentTexture && i != currentTexture+1)
                            {
                                rectSource[i].Height = 0;
                                rectDest[i].Height = 0;
                                rectSource[i].Width = 0;
                                rectDest[i].Width = 0;
                                rectSource[i].X = 0;
                                rectDest[i].X = 0;
                                rectSource[i].Y = 0;
                                rectDest[i].Y = 0;
                            }
                        }
                    }
                }
                else if(currentTexture == 1){
                    rectDest[currentTexture].X = 0;
                    rectSource[currentTexture].X = (int)levelPosition.X - 2048;

                    rectDest[currentTexture].Y = 0;
                    rectSource[currentTexture].Y = (int)levelPosition.Y;
                    // Column inside texture 1 is X - 2048; a full screen fits while that column is
                    // at most the texture width minus 1280.
                    if(textures[currentTexture].Width - (levelPosition.X - 2048) >= 1280){
                        rectSource[currentTexture].Width = 1280;
                        rectDest[currentTexture].Width = 1280;
                        for (int i = 0; i < nbTextures; i++)
                        {
                            if (i != currentTexture)
                            {
                                rectSource[i].Height = 0;
                                rectDest[i].Height = 0;
                                rectSource[i].Width = 0;
                                rectDest[i].Width = 0;
                                rectSource[i].X = 0;
                                rectDest[i].X = 0;
                                rectSource[i].Y = 0;
                                rectDest[i].Y = 0;
                            }
                        }
                    }
                    else if(textures[currentTexture].Width - (levelPosition.X - 2048) < 1280){
                        // Split across the seam between textures 1 and 2, measured from the strip
                        // start at 2048.
                        rectDest[currentTexture+1].X = rectDest[currentTexture].Width =  rectSource[currentTexture].Width = (int)(textures[currentTexture].Width - (levelPosition.X - 2048));
                        rectDest[currentTexture+1].Width =rectSource[currentTexture+1].Width= 1280 - (int)(textures[currentTexture].Width - (levelPosition.X - 2048));
                        rectDest[currentTexture+1].Height = rectSource[currentTexture+1].Height = 720;
                        rectSource[currentTexture + 1].Y = (int)levelPosition.Y;
                        rectSource[currentTexture + 1].X = 0;

                        for (int i = 0; i < nbTextures; i++)
                        {
                            if (i != currentTexture && i != currentTexture+1)
                            {
                                rectSource[i].Height = 0;
                                rectDest[i].Height = 0;
                                rectSource[i].Width = 0;
                                rectDest[i].Width = 0;
                                rectSource[i].X = 0;
                                rectDest[i].X = 0;
                                rectSource[i].Y = 0;
                                rectDest[i].Y = 0;
                            }
                        }
                    }
                }
                else if(currentTexture == 2){
                    rectDest[currentTexture].X = 0;
                    rectSource[currentTexture].X = (int)levelPosition.X - 4096;

                    rectDest[currentTexture].Y = 0;
                    rectSource[currentTexture].Y = (int)levelPosition.Y;
                    // Same check for the third strip, with the offset measured from 4096.
                    if (textures[currentTexture].Width - (levelPosition.X - 4096) >= 1280)
                    {
                        rectSource[currentTexture].Width = 1280;
                        rectDest[currentTexture].Width = 1280;
                        for (int i = 0; i < nbTextures; i++)
                        {
                            if (i != currentTexture)
                            {
                                rectSource[i].Height = 0;
                                rectDest[i].Height = 0;
                                rectSource[i].Width = 0;
                                rectDest[i].Width = 0;
                                rectSource[i].X = 0;
                                rectDest[i].X = 0;
                                rectSource[i].Y = 0;
                                rectDest[i].Y = 0;
                            }
                        }
                    }
                    else if(textures[currentTexture].Width - (levelPosition.X - 4096) < 1280){
                        // Split between textures 2 and 3; texture 3 then fills the right side
                        // starting from its column 0.
                        rectDest[currentTexture+1].X= rectDest[currentTexture].Width =rectSource[currentTexture].Width = (int)(textures[currentTexture].Width - (levelPosition.X - 4096));
                        rectDest[currentTexture + 1].Width =rectSource[currentTexture+1].Width = 1280 -  (int)(textures[currentTexture].Width - (levelPosition.X - 4096));
                        rectDest[currentTexture + 1].Height =rectSource[currentTexture+1].Height = 720;
                        rectSource[currentTexture + 1].Y = (int)levelPosition.Y;
                        rectSource[currentTexture + 1].X = 0;

                        for (int i = 0; i < nbTextures; i++)
                        {
                            if (i != currentTexture && i != currentTexture+1)
                            {
                                rectSource[i].Height = 0;
                                rectDest[i].Height = 0;
                                rectSource[i].Width = 0;
                                rectDest[i].Width = 0;
                                rectSource[i].X = 0;
                                rectDest[i].X = 0;
                                rectSource[i].Y = 0;
                                rectDest[i].Y = 0;
                            }
                        }
                    }
                }
                else if(currentTexture==3){
                    rectDest[currentTexture].X = 0;
                    // Last of the four strips; its slice is always 1280 wide and never blends with
                    // another texture.
                    rectSource[currentTexture].X = (int) levelPosition.X - 6144;
	    
                    rectDest[currentTexture].Y = 0;
                    rectSource[currentTexture].Y = (int)levelPosition.Y;
                    rectSource[currentTexture].Width = 1280;
                    rectDest[currentTexture].Width = 1280;
                    rectDest[currentTexture].Height =720;
                    rectSource[currentTexture].Height =720;
                    for(int i = 0; i < nbTextures; i++){
                        if(i!=currentTexture){
                            rectSource[i].Height=0;
                            rectDest[i].Height=0;
                            rectSource[i].Width=0;
                            rectDest[i].Width=0;
                            rectSource[i].X=0;
                            rectDest[i].X=0;
                            rectSource[i].Y=0;
                            rectDest[i].Y=0;
                        }
                    }
                }
                // Final height step for cp 0, covering branches that only set widths.
                rectSource[currentTexture].Height=720; // hard coded valu for the height corresponds to our window height u can add an attribute in Etape or partie wich is the texture height
                rectDest[currentTexture].Height=720;
            }

            else if(cp==1){
                // Two strips only: below 2048 texture 0, otherwise texture 1.
                if(levelPosition.X < 2048)
                    currentTexture = 0;
                else
                    currentTexture = 1;

                if(currentTexture == 0){
                    rectDest[currentTexture].X = 0;
                    rectSource[currentTexture].X = (int)levelPosition.X;

                    rectDest[currentTexture].Y = 0;
                    rectSource[currentTexture].Y = (int)levelPosition.Y;
                    // Same full-width test as the other layouts, against texture 0.
                    if(textures[currentTexture].Width - levelPosition.X >= 1280){

                        rectSource[currentTexture].Width = 1280;
                        rectDest[currentTexture].Width = 1280;
                        for (int i = 0; i < nbTextures; i++)
                        {
                            if (i != currentTexture)
                            {
                                rectSource[i].Height = 0;
                                rectDest[i].Height = 0;
                                rectSource[i].Width = 0;
                                rectDest[i].Width = 0;
                                rectSource[i].X = 0;
                                rectDest[i].X = 0;
                                rectSource[i].Y = 0;
                                rectDest[i].Y = 0;
                            }
                        }
                    }
                    else if(textures[currentTexture].Width - levelPosition.X < 1280){
                        // Example with a 2048-wide texture 0 and X = 1000: 1048 columns from
                        // texture 0 and 232 from texture 1, which is placed at screen X 1048.
                        rectDest[currentTexture+1].X = rectDest[currentTexture].Width = rectSource[currentTexture].Width = (int)(textures[currentTexture].Width - levelPosition.X);
                        rectDest[currentTexture+1].Width =rectSource[currentTexture+1].Width= 1280 - (int)(textures[currentTexture].Width - levelPosition.X);
                        rectDest[currentTexture+1].Height = rectSource[currentTexture+1].Height = 720;
                        rectSource[currentTexture + 1].Y = (int)levelPosition.Y;
                        rectSource[currentTexture + 1].X = 0;

                        for (int i = 0; i < nbTextures; i++)
                        {
                            // Only textures 0 and 1 stay visible.
                            if (i != currentTexture && i != currentTexture+1)
                            {
                                rectSource[i].Height = 0;
                                rectDest[i].Height = 0;
                                rectSource[i].Width = 0;
                                rectDest[i].Width = 0;
                                rectSource[i].X = 0;
                                rectDest[i].X = 0;
                                rectSource[i].Y = 0;
                                rectDest[i].Y = 0;
                            }
                        }
                    }
                }
                else if(currentTexture == 1){
                    rectDest[currentTexture].X = 0;
                    // Texture 1 is the last strip here, so a 1280-wide slice is taken from it
                    // without checking its right edge.
                    rectSource[currentTexture].X = (int)levelPosition.X - 2048;
	    
                    rectDest[currentTexture].Y = 0;
                    rectSource[currentTexture].Y = (int)levelPosition.Y;
                    rectSource[currentTexture].Width = 1280;
                    rectDest[currentTexture].Width = 1280;
                    rectDest[currentTexture].Height =720;
                    rectSource[currentTexture].Height =720;
                    // Clears texture 0 and any higher index, leaving only texture 1.
                    for(int i = 0; i < nbTextures; i++){
                        if(i!=currentTexture){
                            rectSource[i].Height=0;
                            rectDest[i].Height=0;
                            rectSource[i].Width=0;
                            rectDest[i].Width=0;
                            rectSource[i].X=0;
                            rectDest[i].X=0;
                            rectSource[i].Y=0;
                            rectDest[i].Y=0;
                        }
                    }
                }
                // Same final height step as the other layouts.
                rectSource[currentTexture].Height=720; // hard coded valu for the height corresponds to our window height u can add an attribute in Etape or partie wich is the texture height
                rectDest[currentTexture].Height=720;
            }
            else if(cp==2){
                // This branch does not choose currentTexture or clear other rectangles: it draws
                // whatever index currentTexture already holds, uses the full level X as its
                // column, and leaves the other rectangles as earlier calls set them.
                rectDest[currentTexture].X = 0;
                rectSource[currentTexture].X = (int)levelPosition.X;
	    
                rectDest[currentTexture].Y = 0;
                rectSource[currentTexture].Y = (int)levelPosition.Y;
                rectSource[currentTexture].Width = 1280;
                rectDest[currentTexture].Width = 1280;
                rectDest[currentTexture].Height =720;
                rectSource[currentTexture].Height =720;
            }
        }


        /// <summary>
        /// Two-strip layout identical to cp 1 of updateZone2: texture 0 below level X 2048, texture
        /// 1 from there on, with a split across the seam when texture 0 has fewer than 1280 columns
        /// left.
        /// </summary>
        public void updateZone3()//niveau 3 zone 1
        {
            // Only one threshold, so any X of 2048 or more selects texture 1.
            if (levelPosition.X < 2048)
                currentTexture = 0;
            else
                currentTexture = 1;

            if (currentTexture == 0)
            {
                rectDest[currentTexture].X = 0;
                rectSource[currentTexture].X = (int)levelPosition.X;

                rectDest[currentTexture].Y =  0;
                rectSource[currentTexture].Y =(int)levelPosition.Y;
                // Full screen from texture 0 while at least 1280 columns remain to its right.
                if (textures[currentTexture].Width - levelPosition.X >= 1280)
                {

                    rectSource[currentTexture].Width = 1280;
                    rectDest[currentTexture].Width = 1280;
                    for (int i = 0; i < nbTextures; i++)
                    {
                        if (i != currentTexture)
                        {
                            rectSource[i].Height = 0;
                            rectDest[i].Height = 0;
                            rectSource[i].Width = 0;
                            rectDest[i].Width = 0;
                            rectSource[i].X = 0;
                            rectDest[i].X = 0;
                            rectSource[i].Y = 0;
                            rectDest[i].Y = 0;
                        }
                    }
                }
                else if (textures[currentTexture].Width - levelPosition.X < 1280)
                {
                    // Example with a 2048-wide texture 0 and X = 1600: 448 columns from texture 0
                    // and 832 from texture 1, starting at screen X 448.
                    rectDest[currentTexture + 1].X = rectDest[currentTexture].Width = rectSource[currentTexture].Width = (int)(textures[currentTexture].Width - levelPosition.X);
                    rectDest[currentTexture + 1].Width =rectSource[currentTexture+1].Width= 1280 - (int)(textures[currentTexture].Width - levelPosition.X);
                    rectDest[currentTexture + 1].Height = rectSource[currentTexture+1].Height =  720;
                    rectSource[currentTexture + 1].Y = (int)levelPosition.Y;
                    rectSource[currentTexture + 1].X = 0;

                    for (int i = 0; i < nbTextures; i++)
                    {
                        // Keeps textures 0 and 1 and zeroes the rest.
                        if (i != currentTexture && i != currentTexture + 1)
                        {
                            rectSource[i].Height = 0;
                            rectDest[i].Height = 0;
                            rectSource[i].Width = 0;
                            rectDest[i].Width = 0;
                            rectSource[i].X = 0;
                            rectDest[i].X = 0;
                            rectSource[i].Y = 0;
                            rectDest[i].Y = 0;
                        }
                    }
                }
            }
            else if (currentTexture == 1)
            {
                rectDest[currentTexture].X = 0;
                // Column inside texture 1 is X - 2048; as the last strip it always gives a full
                // 1280 slice.
                rectSource[currentTexture].X = (int)levelPosition.X - 2048;

                rectDest[currentTexture].Y = 0;
                rectSource[currentTexture].Y = (int)levelPosition.Y;
                rectSource[currentTexture].Width = 1280;
                rectDest[currentTexture].Width = 1280;
                rectDest[currentTexture].Height = 720;
                rectSource[currentTexture].Height = 720;
                // Only texture 1 remains visible once the left strip is out of view.
                for (int i = 0; i < nbTextures; i++)
                {
                    if (i != currentTexture)
                    {
                        rectSource[i].Height = 0;
                        rectDest[i].Height = 0;
                        rectSource[i].Width = 0;
                        rectDest[i].Width = 0;
                        rectSource[i].X = 0;
                        rectDest[i].X = 0;
                        rectSource[i].Y = 0;
                        rectDest[i].Y = 0;
                    }
                }
            }
            // Final height step, shared by both branches.
            rectSource[currentTexture].Height = 720; // hard coded valu for the height corresponds to our window height u can add an attribute in Etape or partie wich is the texture height
            rectDest[currentTexture].Height = 720;
        }


        /// <summary>
        /// Same two-strip scheme as updateZone3, with the same 2048 threshold, seam split and final
        /// height step.
        /// </summary>
        public void updateZone4()//niveau 4
        {
            // Example: X = 2100 selects texture 1 with column 52.
            if (levelPosition.X < 2048)
                currentTexture = 0;
            else
                currentTexture = 1;

            if (currentTexture == 0)
            {
                rectDest[currentTexture].X = 0;
                rectSource[currentTexture].X = (int)levelPosition.X;

                rectDest[currentTexture].Y = 0;
                rectSource[currentTexture].Y = (int)levelPosition.Y;
                // Texture 0 alone fills the screen while 1280 or more columns remain.
                if (textures[currentTexture].Width - levelPosition.X >= 1280)
                {

                    rectSource[currentTexture].Width = 1280;
                    rectDest[currentTexture].Width = 1280;
                    for (int i = 0; i < nbTextures; i++)
                    {
                        if (i != currentTexture)
                        {
                            rectSource[i].Height = 0;
                            rectDest[i].Height = 0;
                            rectSource[i].Width = 0;
                            rectDest[i].Width = 0;
                            rectSource[i].X = 0;
                            rectDest[i].X = 0;
                            rectSource[i].Y = 0;
                            rectDest[i].Y = 0;
                        }
                    }
                }
                else if (textures[currentTexture].Width - levelPosition.X < 1280)
                {
                    // Split between textures 0 and 1, with the destination widths adding up to
                    // 1280.
                    rectDest[currentTexture + 1].X = rectDest[currentTexture].Width = rectSource[currentTexture].Width = (int)(textures[currentTexture].Width - levelPosition.X);
                    rectDest[currentTexture + 1].Width =rectSource[currentTexture+1].Width= 1280 - (int)(textures[currentTexture].Width - levelPosition.X);
                    rectDest[currentTexture + 1].Height = rectSource[currentTexture+1].Height= 720;
                    rectSource[currentTexture + 1].Y = (int)levelPosition.Y;
                    rectSource[currentTexture + 1].X = 0;

                    for (int i = 0; i < nbTextures; i++)
                    {
                        if (i != currentTexture && i != currentTexture + 1)
                        {
                            rectSource[i].Height = 0;
                            rectDest[i].Height = 0;
                            rectSource[i].Width = 0;
                            rectDest[i].Width = 0;
                            rectSource[i].X = 0;
                            rectDest[i].X = 0;
                            rectSource[i].Y = 0;
                            rectDest[i].Y = 0;
                        }
                    }
                }
            }
            else if (currentTexture == 1)
            {
                rectDest[currentTexture].X = 0;
                // Offset into the second strip; no right-edge check follows because it is the last
                // one.
                rectSource[currentTexture].X = (int)levelPosition.X - 2048;

                rectDest[currentTexture].Y = 0;
                rectSource[currentTexture].Y = (int)levelPosition.Y;
                rectSource[currentTexture].Width = 1280;
                rectDest[currentTexture].Width = 1280;
                rectDest[currentTexture].Height = 720;
                rectSource[currentTexture].Height = 720;
                // Zeroes every rectangle except texture 1's.
                for (int i = 0; i < nbTextures; i++)
                {
                    if (i != currentTexture)
                    {
                        rectSource[i].Height = 0;
                        rectDest[i].Height = 0;
                        rectSource[i].Width = 0;
                        rectDest[i].Width = 0;
                        rectSource[i].X = 0;
                        rectDest[i].X = 0;
                        rectSource[i].Y = 0;
                        rectDest[i].Y = 0;
                    }
                }
            }
            rectSource[currentTexture].Height = 720; // hard coded valu for the height corresponds to our window height u can add an attribute in Etape or partie wich is the texture height
            rectDest[currentTexture].Height = 720;
        }


        /// <summary>
        /// Single-texture layout, the same as cp 2 of updateZone2: the slice at levelPosition is
        /// taken from the texture at currentTexture, which this method does not change, and the
        /// other rectangles are not cleared.
        /// </summary>
        public void updateZone5(){//niveau 5
            // The slice always starts at the top-left corner of the screen.
            rectDest[currentTexture].X = 0;
            rectSource[currentTexture].X = (int)levelPosition.X;
	    
            rectDest[currentTexture].Y = 0;
            rectSource[currentTexture].Y = (int)levelPosition.Y;
            // Fixed 1280x720 window; the source is not checked against the texture's edges.
            rectSource[currentTexture].Width = 1280;
            rectDest[currentTexture].Width = 1280;
            rectDest[currentTexture].Height =720;
            rectSource[currentTexture].Height =720;

        }


        /// <summary>
        /// Treats textures 0 to 3 as a 2x2 grid: 0 top-left, 1 top-right, 2 bottom-left, 3
        /// bottom-right, each starting at a multiple of 2048 in X and Y. Depending on where the
        /// window sits, it is cut from one tile, from two tiles across a vertical or horizontal
        /// seam, or from all four at a corner.
        /// </summary>
        public void updateSoviet(){//zone soviet
            // Y picks the row and X the column. Example: (3000, 2500) gives texture 3, and (1000,
            // 2500) gives texture 2.
            if(levelPosition.Y < 2048){
                if(levelPosition.X < 2048)
                    currentTexture = 0;
                else
                    currentTexture = 1;
            }
            else{
                if(levelPosition.X < 2048)
                    currentTexture = 2;
                else
                    currentTexture = 3;
            }

            // The top-left tile, the only one whose case handles all three seam situations.
            if(currentTexture == 0){
                rectDest[currentTexture].X = 0;
                rectSource[currentTexture].X = (int)levelPosition.X;

                rectDest[currentTexture].Y = 0;
                rectSource[currentTexture].Y = (int)levelPosition.Y;
                // Outer test on width, inner test on height; each decides whether the window runs
                // past that edge of texture 0.
                if(textures[currentTexture].Width - levelPosition.X >= 1280){
                    // The window fits inside texture 0 on both axes, so only the widths are set
                    // here and the height comes from the final step.
                    if(textures[currentTexture].Height - levelPosition.Y >= 720){
                        rectSource[currentTexture].Width = 1280;
                        rectDest[currentTexture].Width = 1280;
                        for (int i = 0; i < nbTextures; i++)
                        {
                            if (i != currentTexture)
                            {
                                rectSource[i].Height = 0;
                                rectDest[i].Height = 0;
                                rectSource[i].Width = 0;
                                rectDest[i].Width = 0;
                                rectSource[i].X = 0;
                                rectDest[i].X = 0;
                                rectSource[i].Y = 0;
                                rectDest[i].Y = 0;
                            }
                        }
                    }
                    //cas où textures[0].Height - levelPosition.Y < height <=> etant dans
                    // la texture du bas droite on gère l'affichage distinctement avec
                    // une texture en plus
                    else{

                        // The window runs past the bottom of texture 0 but not its right edge, so
                        // texture 0 fills the top band and texture 2 the band below. Example with
                        // a 2048-high texture and Y = 1500: 548 rows from texture 0, then 172 rows
                        // of texture 2 drawn from screen Y 548.
                        rectDest[0].X = 0;
                        rectDest[0].Y = 0;
                        rectDest[0].Width = 1280;
                        rectDest[0].Height = (int)(textures[0].Height-levelPosition.Y);

                        rectSource[0].X = (int)levelPosition.X;
                        rectSource[0].Y = (int)levelPosition.Y;
                        rectSource[0].Width = 1280;
                        rectSource[0].Height = (int)(textures[0].Height-levelPosition.Y);

                        rectDest[2].X = 0;
                        // The lower band starts exactly where the upper one ends on screen.
                        rectDest[2].Y = rectDest[0].Height;
                        rectDest[2].Width = 1280;
                        // The two band heights always add up to the 720-pixel window.
                        rectDest[2].Height = 720 - rectDest[0].Height;

                        // Both tiles in the left column start at level X 0, so texture 2 uses the
                        // same column as texture 0.
                        rectSource[2].X = (int)levelPosition.X;
                        // Texture 2 is read from its top row, continuing below the bottom of
                        // texture 0.
                        rectSource[2].Y = 0;
                        rectSource[2].Width = 1280;
                        rectSource[2].Height = 720 - (int)(textures[0].Height - levelPosition.Y);

                        // Keeps textures 0 and 2 and zeroes the rest, including texture 1 to the
                        // right.
                        for (int i = 0; i < nbTextures; i++)
                        {
                            if (i != 0 && i!=2)
                            {
                                rectSource[i].Height = 0;
                                rectDest[i].Height = 0;
                                rectSource[i].Width = 0;
                                rectDest[i].Width = 0;
                                rectSource[i].X = 0;
                                rectDest[i].X = 0;
                                rectSource[i].Y = 0;
                                rectDest[i].Y = 0;
                            }
                        }
                    }
                }
                else if(textures[currentTexture].Width - levelPosition.X < 1280){
                    // The window crosses both seams, so each tile supplies one quadrant. Example
                    // with 2048x2048 tiles at (1000, 1500): texture 0 gives 1048x548, texture 1
                    // gives 232x548, texture 2 gives 1048x172, texture 3 gives 232x172.
                    if(textures[0].Height - levelPosition.Y < 720){

                        rectDest[0].X = 0;
                        rectDest[0].Y = 0;
                        rectDest[0].Height = (int)(textures[currentTexture].Height - levelPosition.Y);
                        // Width left in texture 0; it is also the screen column where the
                        // right-hand quadrants start.
                        rectDest[0].Width = (int)(textures[currentTexture].Width - levelPosition.X);

                        rectSource[0].X = (int)levelPosition.X;
                        rectSource[0].Y = (int)levelPosition.Y;
                        // Source and destination sizes match, so texture 0 is drawn without
                        // scaling.
                        rectSource[0].Height = rectDest[0].Height;
                        rectSource[0].Width = rectDest[0].Width;

                        // The top-right quadrant sits right of texture 0's slice, at the same
                        // height.
                        rectDest[1].X = rectDest[0].Width;
                        rectDest[1].Y = 0;
                        rectDest[1].Height = rectDest[0].Height;
                        rectDest[1].Width = 1280-rectDest[0].Width;

                        // Texture 1 is read from its left edge and from the same rows as texture
                        // 0, so the horizontal seam lines up.
                        rectSource[1].X = 0;
                        rectSource[1].Y = (int)levelPosition.Y;
                        rectSource[1].Height = rectSource[0].Height;
                        rectSource[1].Width = 1280-rectSource[0].Width;

                        rectDest[2].X = rectDest[0].X;
                        // The bottom-left quadrant begins on screen at the row where texture 0's
                        // slice ends.
                        rectDest[2].Y = rectDest[0].Height;
                        rectDest[2].Width = rectDest[0].Width;
                        rectDest[2].Height = 720 - rectDest[0].Height;

                        // Texture 2 shares texture 0's column, since both start at level X 0.
                        rectSource[2].X = (int)levelPosition.X;
                        rectSource[2].Y = 0;
                        rectSource[2].Width = rectSource[0].Width;
                        rectSource[2].Height = 720 - rectSource[0].Height;

                        // The bottom-right quadrant takes its column from texture 1's quadrant and
                        // its row from below it.
                        rectDest[3].X = rectDest[1].X;
                        rectDest[3].Y = rectDest[1].Height;
                        rectDest[3].Width = rectDest[1].Width;
                        rectDest[3].Height = 720 - rectDest[1].Height;
                        // Texture 3 is read from its top-left corner, where the horizontal and
                        // vertical seams meet.
                        rectSource[3].X = 0;
                        rectSource[3].Y = 0;
                        rectSource[3].Width = rectSource[1].Width;
                        rectSource[3].Height = 720 - rectSource[1].Height;

                    }
                    else{
                        // Only the vertical seam is crossed: texture 0 on the left and texture 1
                        // on the right, the same split as the strip layouts; both read from row
                        // levelPosition.Y.
                        rectDest[currentTexture+1].X = rectDest[currentTexture].Width =rectSource[currentTexture].Width =  (int)(textures[currentTexture].Width - levelPosition.X);
                        rectDest[currentTexture+1].Width =rectSource[currentTexture+1].Width = 1280 - (int)(textures[currentTexture].Width - levelPosition.X);
                        rectDest[currentTexture+1].Height = rectSource[currentTexture + 1].Height = 720;
                        rectSource[currentTexture + 1].Y = (int)levelPosition.Y;
                        rectSource[currentTexture + 1].X = 0;

                        // Keeps textures 0 and 1 and zeroes the bottom row.
                        for (int i = 0; i < nbTextures; i++)
                        {
                            if (i != currentTexture && i != currentTexture+1)
                            {
                                rectSource[i].Height = 0;
                                rectDest[i].Height = 0;
                                rectSource[i].Width = 0;
                                rectDest[i].Width = 0;
                                rectSource[i].X = 0;
                                rectDest[i].X = 0;
                                rectSource[i].Y = 0;
                                rectDest[i].Y = 0;
                            }
                        }
                    }
                }
            }
            else if(currentTexture == 1){
                // Top-right tile; the case depends only on whether the window runs past its bottom
                // edge, since there is no tile to its right.
                if (textures[currentTexture].Height - levelPosition.Y >= 720)
                {
                    rectDest[currentTexture].X = 0;
                    // Column inside texture 1 is X - 2048, as for the second strip in the other
                    // layouts.
                    rectSource[currentTexture].X = (int)levelPosition.X - 2048;

                    rectDest[currentTexture].Y = 0;
                    rectSource[currentTexture].Y = (int)levelPosition.Y;
                    rectSource[currentTexture].Width = 1280;
                    rectDest[currentTexture].Width = 1280;
                    rectDest[currentTexture].Height = 720;
                    rectSource[currentTexture].Height = 720;
                    // Only texture 1 is visible while the window stays above its bottom edge.
                    for (int i = 0; i < nbTextures; i++)
                    {
                        if (i != currentTexture)
                        {
                            rectSource[i].Height = 0;
                            rectDest[i].Height = 0;
                            rectSource[i].Width = 0;
                            rectDest[i].Width = 0;
                            rectSource[i].X = 0;
                            rectDest[i].X = 0;
                            rectSource[i].Y = 0;
                            rectDest[i].Y = 0;
                        }
                    }
                }
                else if(textures[currentTexture].Height - levelPosition.Y < 720){
                    // The window runs past the bottom of texture 1, so texture 1 fills the top
                    // band and texture 3 the band below, the right-column version of the split
                    // done for textures 0 and 2.
                    rectDest[1].X =  0;
                    rectDest[1].Y =  0;
                    rectDest[1].Width = 1280;
                    rectDest[1].Height = (int)(textures[1].Height-levelPosition.Y);

                    // Same column offset for both tiles, since textures 1 and 3 both start at
                    // level X 2048.
                    rectSource[1].X = (int)levelPosition.X - 2048;
                    rectSource[1].Y = (int)levelPosition.Y;
                    rectSource[1].Width = 1280;
                    rectSource[1].Height = (int)(textures[1].Height-levelPosition.Y);

                    rectDest[3].X = 0;
                    // Texture 3's band starts on screen where texture 1's band ends.
                    rectDest[3].Y = rectDest[1].Height;
                    rectDest[3].Width = 1280;
                    rectDest[3].Height = 720 - rectDest[1].Height;

                    rectSource[3].X = (int)levelPosition.X - 2048;
                    // Texture 3 is read from its top row, continuing below texture 1.
                    rectSource[3].Y = 0;
                    rectSource[3].Width = 1280;
                    rectSource[3].Height = 720 - (int)(textures[3].Height - levelPosition.Y);
                    // Keeps textures 1 and 3 and zeroes the left column.
                    for (int i = 0; i < nbTextures; i++)
                    {
                        if (i != 1 && i!=3)
                        {
                            rectSource[i].Height = 0;
                            rectDest[i].Height = 0;
                            rectSource[i].Width = 0;
                            rectDest[i].Width = 0;
                            rectSource[i].X = 0;
                            rectDest[i].X = 0;
                            rectSource[i].Y = 0;
                            rectDest[i].Y = 0;
                        }
                    }
                }
            }
            else if(currentTexture == 3){
                // Bottom-right tile: both offsets drop 2048, and it is the last tile on both axes,
                // so it never blends with another. Its height comes from the final step.
                rectDest[3].X = 0;
                rectSource[3].X = (int)levelPosition.X - 2048;

                rectDest[3].Y = 0;
                // Row inside texture 3 is Y - 2048: Y = 2500 reads from row 452.
                rectSource[3].Y = (int)levelPosition.Y - 2048;
                rectSource[3].Width = 1280;
                rectDest[3].Width = 1280;
                // Everything except texture 3 is zeroed.
                for(int i = 0; i < nbTextures; i++){
                    if(i != 3){
                        rectSource[i].Height=0;
                        rectDest[i].Height=0;
                        rectSource[i].Width=0;
                        rectDest[i].Width=0;
                        rectSource[i].X=0;
                        rectDest[i].X=0;
                        rectSource[i].Y=0;
                        rectDest[i].Y=0;
                    }
                }
            }
            else if(currentTexture==2){
                // Bottom-left tile: row inside texture 2 is Y - 2048 and its column equals level
                // X; it can share the screen with texture 3 on its right.
                rectDest[2].X = 0;
                rectSource[2].X = (int)levelPosition.X;

                rectDest[2].Y = 0;
                rectSource[2].Y = (int)levelPosition.Y - 2048;
                // Texture 2 alone covers the screen while 1280 or more columns remain.
                if(textures[2].Width - levelPosition.X >= 1280){
                    rectSource[currentTexture].Width = 1280;
                    rectDest[currentTexture].Width = 1280;
                    for (int i = 0; i < nbTextures; i++)
                    {
                        if (i != currentTexture)
                        {
                            rectSource[i].Height = 0;
                            rectDest[i].Height = 0;
                            rectSource[i].Width = 0;
                            rectDest[i].Width = 0;
                            rectSource[i].X = 0;
                            rectDest[i].X = 0;
                            rectSource[i].Y = 0;
                            rectDest[i].Y = 0;
                        }
                    }
                }
                else {
                    // Horizontal split between textures 2 and 3, like the strip layouts; with a
                    // 2048-wide texture and X = 1900, 148 columns come from texture 2 and 1132
                    // from texture 3.
                    rectDest[currentTexture+1].X= rectDest[currentTexture].Width =rectSource[currentTexture].Width = (int)(textures[currentTexture].Width - levelPosition.X);
                    // Destination Y is set to 0 explicitly for texture 3 so that it lines up with
                    // texture 2's band at the top.
                    rectDest[currentTexture + 1].Y = 0;
                    rectDest[currentTexture + 1].Width =rectSource[currentTexture+1].Width = 1280 -  (int)(textures[currentTexture].Width - levelPosition.X);
                    rectDest[currentTexture + 1].Height =rectSource[currentTexture+1].Height = 720;
                    // Texture 3 reads the same rows as texture 2, offset by 2048 for the bottom
                    // row.
                    rectSource[currentTexture + 1].Y = (int)levelPosition.Y - 2048;
                    rectSource[currentTexture + 1].X = 0;

                    // Keeps textures 2 and 3 and zeroes the top row.
                    for (int i = 0; i < nbTextures; i++)
                    {
                        if (i != currentTexture && i != currentTexture+1)
                        {
                            rectSource[i].Height = 0;
                            rectDest[i].Height = 0;
                            rectSource[i].Width = 0;
                            rectDest[i].Width = 0;
                            rectSource[i].X = 0;
                            rectDest[i].X = 0;
                            rectSource[i].Y = 0;
                            rectDest[i].Y = 0;
                        }
                    }
                }

            }
            // Final height step for the current tile only; in the seam cases above, the partner
            // tile keeps the sizes set in its branch.
            rectSource[currentTexture].Height=720; // hard coded valu for the height corresponds to our window height u can add an attribute in Etape or partie wich is the texture height
            rectDest[currentTexture].Height=720;
        }


        /// <summary>
        /// Draws every texture from 0 to nbTextures - 1 inside one Begin/End pair, so later indices
        /// land on top where rectangles overlap. Each source rectangle is stretched onto its
        /// destination with the given tint, and zeroed rectangles put nothing on screen.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Vector2 v,Color color)
        {
            // Begin with no arguments uses deferred sorting, so the textures appear in the order
            // they are drawn in the loop.
            spriteBatch.Begin();
            for (int i = 0; i < nbTextures; i++)
            {
                // Every entry of textures, rectDest and rectSource up to nbTextures - 1 is used,
                // so all of them must be set before the first Draw.
                spriteBatch.Draw(textures[i], rectDest[i], rectSource[i], color);//background
            }
            spriteBatch.End();
        }

        /// <summary>
        /// Draws only texture 0 with the rectangles set by updateToit, untinted. Because it is
        /// separate from DrawFrontToit, other drawing can happen between the two layers.
        /// </summary>
        public void DrawBackToit(SpriteBatch spriteBatch)
        {

            spriteBatch.Begin();
                    // Color.White leaves the texture's own colours unchanged.
                    spriteBatch.Draw(textures[0], rectDest[0], rectSource[0], Color.White);//background

            spriteBatch.End();
        }

        /// <summary>
        /// Draws only texture 1, the second layer set by updateToit, in its own Begin/End pair, so
        /// it appears over anything drawn since DrawBackToit.
        /// </summary>
        public void DrawFrontToit(SpriteBatch spriteBatch)
        {

            spriteBatch.Begin();
            spriteBatch.Draw(textures[1], rectDest[1], rectSource[1], Color.White);//background

            spriteBatch.End();
        }
    }
}
