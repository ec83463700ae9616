/*
 * Supports a game's menus and combat: sprites that spin or swap frames, a pause menu driven by
 * gamepad edges, a floor area whose side edges slope with depth, energy bars placed by player, and
 * a per-fighter buffer that turns punch, kick and direction presses into named attacks. A press is
 * recorded with addTouche. Update runs once per frame to manage the input window. Each buffered
 * press is then played with hasNext, nextMove and, when that attack finishes, endMove.
 * PauseMainScreen needs LoadContent before Update or Draw, since both use the images and help
 * texts it builds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Media;

namespace persoLib
{
    class Jeu
    {
        public Jeu()
        {

        }
    }

    class Strategy
    {
        public Strategy()
        {
          
        }

    }

    public class Nuage
    {
        Texture2D texture;
        public Vector2 position;
        public float rotation;
        public Vector2 origin;
        public Rectangle source;
        public Nuage(Texture2D t ,Vector2 p)
        {
            texture = t;
            position = p;
            source = new Rectangle(0, 0, t.Width, t.Height); 
            
            rotation = 0.0f;
            // Rotation pivots on the texture's centre, and integer division rounds down, so a
            // 101-pixel-wide texture pivots at x 50.
            origin = new Vector2(t.Width / 2, t.Height / 2);
        }

        public void Update()
        {

            // Each call turns the sprite by 0.015 radians, so a full turn takes about 419 calls
            // (2π / 0.015).
            rotation += 0.015f;
        }

        public void Draw(SpriteBatch spriteBatch)
        {
                        // Drawn at full size with layer depth 1. The tint's alpha byte is 0, so
                        // how it shows depends on the blend state chosen in the caller's Begin.
                        spriteBatch.Draw(texture, position, source, new Color(255, 255, 255, 0), rotation, origin, 1.0f, SpriteEffects.None, 1.0f);
        }
    }

    class IconeLevel
    {
        public String texte;
        public Texture2D cadreDeselected, cadreSelected, iconeMystere, iconeLevel;
        public Generique.TypeTitre type;
        public Color color;
        Boolean fixe;
        public Vector2 position;
        SpriteFont font;
        public Texture2D currentCadre;
        public Texture2D currentIcone;
        public String currentTexte;
        public Boolean show;

        /// <summary>
        /// ok picks the starting picture: iconeLevel when true, iconeMystere otherwise. The frame
        /// starts as the deselected one.
        /// </summary>
        public IconeLevel(Texture2D cadre1, Texture2D cadre2, Texture2D iconeMystere, Texture2D iconeLevel, SpriteFont font, Boolean ok)
        {
            cadreDeselected = cadre1;
            cadreSelected = cadre2;
            this.iconeMystere= iconeMystere;
            this.iconeLevel = iconeLevel;
            this.font = font;

            this.currentCadre = cadre1;
            this.show = ok;
            if (this.show == true)
            {
                this.currentIcone = this.iconeLevel;
            }
            else
            {
                this.currentIcone = this.iconeMystere;

            }
            this.currentTexte="???";
        }

        /// <summary>
        /// Only the frame texture changes here; the icon stays as chosen at construction.
        /// </summary>
        public void Update(Boolean select)
        {
                if(select){
                    this.currentCadre = cadreSelected;
                }
                else{
                    this.currentCadre = cadreDeselected;
                }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            // The icon is drawn first and the frame second at the same spot, so the frame lies
            // over the icon; position is (0,0) until the caller sets it.
            spriteBatch.Draw(this.currentIcone, this.position, Color.White);
            spriteBatch.Draw(this.currentCadre, this.position, Color.White);
        }

    }

    public class Combinaison
    {
        public enum Touche{poing,pied,gauche,droite}
        public enum Attaque{nada,jab,direct,uppercut,superuppercut,highkick,lowkick,middlekick,spinkick,ciseaukick,spinpunch,frontkick,jumpkick,piedarriere,uppercut2,chasse,retourne,direct2,mitraillette}

        /// <summary>
        /// Count of attack presses buffered this round, which is also the slot the next attack
        /// press goes into.
        /// </summary>
        public int nbTouches;
        /// <summary>
        /// Index of the buffered press that nextMove reads next; endMove advances it.
        /// </summary>
        public int currentTouche;
        /// <summary>
        /// Update calls since the last attack press; for a Joueur the input window closes once it
        /// passes 45.
        /// </summary>
        public int timer;		
		
		public Perso perso;

		/// <summary>
		/// Raised when every buffered press has been played; the following Update then calls
		/// initCombinaison.
		/// </summary>
		public bool end;
		/// <summary>
		/// Once set, addTouche drops presses until initCombinaison clears it.
		/// </summary>
		public bool timerEnd;

		/// <summary>
		/// True between nextMove and endMove, read through currentEnCours.
		/// </summary>
		public bool currentEC;
        public bool startTimer;
		
		/// <summary>
		/// Last attack chosen; nextMove uses it to pick the follow-up in a chain.
		/// </summary>
		public Combinaison.Attaque previousA;
		
		public Combinaison.Touche[] touche;
		
        public Combinaison.Touche[] directionT1;		
        public Combinaison.Touche[] directionT2;	
        public Combinaison.Touche[] directionT3;	
		public Combinaison.Touche[] directionT4;		
		/// <summary>
		/// directionT[n] lists the direction presses made before attack n, and nbT[n] counts them.
		/// </summary>
		public Combinaison.Touche[][] directionT;
		
		private int nbT1;
		private int nbT2;
		private int nbT3;
		private int nbT4;
		
		private int[] nbT;

        public Combinaison(Perso p)
		{
			perso=p;
            touche = new Combinaison.Touche[100];
            directionT1 = new Combinaison.Touche[100];
            directionT2 = new Combinaison.Touche[100];
            directionT3 = new Combinaison.Touche[100];
            directionT4 = new Combinaison.Touche[100];
            this.initCombinaison();
			 // perso must not be null. Its listTouches starts empty and is replaced by a new empty
			 // list on every endMove.
			 perso.listTouches=new List<Perso>();
		}
		
		/// <summary>
		/// Wipes the whole round: counters, flags, fresh press arrays and 100 direction slots of
		/// 100 entries each. previousA goes back to nada, so the next nextMove starts a new chain.
		/// </summary>
		public void initCombinaison()
		{
			nbTouches=0;
			currentTouche=0;
			timer=0;
			
			end = false;
			currentEC = false;
            timerEnd = false;
            startTimer = false;

            touche = new Combinaison.Touche[100];
            directionT1 = new Combinaison.Touche[100];
            directionT2 = new Combinaison.Touche[100];
            directionT3 = new Combinaison.Touche[100];
            directionT4 = new Combinaison.Touche[100];
            
			directionT = new Combinaison.Touche[100][];
			
			nbT=new int[100];			
		
			for (int i=0;i<100;i++)
			{
				directionT[i]=new Combinaison.Touche[100];
				nbT[i]=0;
			}
			
			
			nbT1=nbT2=nbT3=nbT4=0;
			
			previousA=Combinaison.Attaque.nada;
		}
		
		public void addTouche(Combinaison.Touche t)
		{
			// Presses that arrive after the window closed are dropped, not kept for the next
			// round.
			if (!this.timerEnd)
			{
				// At most 100 attack presses per round. After that, directions are dropped too,
				// which keeps nbT[nbTouches] inside its 100 slots.
				if (nbTouches<100)
				{
					// Direction presses do not advance nbTouches; they are stacked under the slot
					// of the next attack press, so directionT[n] holds the directions typed before
					// attack n. Up to 100 directions fit per slot; later ones are dropped.
					if (t==Combinaison.Touche.droite || t==Combinaison.Touche.gauche)
					{
						if (nbT[nbTouches]<100)
						{
						directionT[nbTouches][nbT[nbTouches]]=t;						
						nbT[nbTouches]++;							
						}
					}
					else
					{
						
						touche[nbTouches]=t;
						nbTouches++;	
						// Every attack press restarts the count, so a Joueur keeps the round open
						// by pressing again before the window runs out.
						timer=0;
                        this.startTimer = true;
					}
				}
			}
		}
		
		public Boolean currentEnCours()
		{
			return currentEC;
		}
		
		public void Update()
		{
		
                // A Joueur's round ends by time. Once startTimer is set, each call counts timer
                // up, and end is raised only when input is closed and every press has been played.
                // Other fighters raise end in endMove and only get the reset here.
                if (perso is Joueur)
                {
                    if (this.startTimer)
                    {
                        if (end)
                        {
                            // The reset comes one Update after end is raised, so end stays true
                            // between those two calls.
                            initCombinaison();
                        }
                        else
                        {

                            // Trace: a press sets timer to 0, the next 46 calls take it to 46, and
                            // the 47th call sets timerEnd.
                            if (timer > 45)
                            {
                                timerEnd = true;
                            }
                            else
                            {
                                timer++;
                            }
                        }
                    }
                    if (currentTouche >= nbTouches && timerEnd == true)
                    {
                        end = true;
                    }
                }else
                    {
                        if (end)
                        {
                            initCombinaison();
                        }
                    }
		}
		
		public Boolean hasNext()
		{
			return currentTouche<nbTouches;
		}
		
		/// <summary>
		/// Call this when the attack from nextMove finishes. It advances to the next press and
		/// clears currentEC. For a Joueur, end is left to Update's timer.
		/// </summary>
		public void endMove()
		{
			
			if( perso is Joueur)
			{
				currentEC=false;
				currentTouche++;
				perso.listTouches=new List<Perso>();
				// startTimer is false only if no attack press came in since the last reset; in
				// that case the buffer is reset at once.
				if (startTimer==false)
				{
					this.initCombinaison();				
				}
                
			}else
			{
				currentEC=false;
				currentTouche++;
				perso.listTouches=new List<Perso>();
                // Other fighters finish the round as soon as their last buffered press is played,
                // with no waiting window.
                if (currentTouche >= nbTouches)
                {
                    end = true;
                }
                if (startTimer == false)
				{
					this.initCombinaison();				
				}
			}
		}
		
		/// <summary>
		/// Reads the press at currentTouche without advancing; endMove advances. A john Joueur gets
		/// direction specials and a chain keyed on previousA. A mike Joueur and most enemies get
		/// moves picked by press position. The enemies named "Djob" and "Djab" play fixed scripts
		/// whatever was pressed.
		/// </summary>
		public Combinaison.Attaque nextMove()
		{
			currentEC=true;
			
			if (perso is Joueur)
			{
				
				if (((Joueur)(perso)).typeJoueur==Joueur.TypeJoueur.john)
				{
                    // Second press, right after the opening jab: back then forward, whichever way
                    // the player faces, with a punch.
                    if ((nbT[currentTouche] > 0) && (currentTouche == 1) && (previousA == Combinaison.Attaque.jab) && ((perso.lastDirectionH == Perso.DirectionHorizontale.gauche) && (directionT[currentTouche][0] == Combinaison.Touche.droite && directionT[currentTouche][1] == Combinaison.Touche.gauche) || (perso.lastDirectionH == Perso.DirectionHorizontale.droite) && (directionT[currentTouche][0] == Combinaison.Touche.gauche && directionT[currentTouche][1] == Combinaison.Touche.droite)) && touche[currentTouche] == Combinaison.Touche.poing)
            {
                previousA = Combinaison.Attaque.mitraillette;
            }
            else if (((nbT[currentTouche] > 0)) && (((directionT[currentTouche][0] == Combinaison.Touche.droite) && (perso.lastDirectionH == Perso.DirectionHorizontale.gauche)) || ((directionT[currentTouche][0] == Combinaison.Touche.gauche) && (perso.lastDirectionH == Perso.DirectionHorizontale.droite))) && (touche[currentTouche] == Combinaison.Touche.pied))
            {
                // Reached by a kick whose first direction points away from the way the fighter
                // faces, at any position in the round.
                previousA = Combinaison.Attaque.piedarriere;
            }
            else
            {
				
					// The first press, or any press after the chain fell to nada, restarts the
					// chain from the current press.
					if( previousA == Combinaison.Attaque.nada || currentTouche==0 )
					{
						if (touche[currentTouche]==Combinaison.Touche.poing)
						{
							previousA=Combinaison.Attaque.jab;
						}
						else
						{
							previousA=Combinaison.Attaque.middlekick;
						}
					}
					else if (currentTouche>0)
					{
						// Trace of four punches: jab, then jab (a second press after a jab stays
						// jab), direct, then uppercut. A fifth press finds uppercut with no entry
						// and plays nada, and a sixth press restarts at jab or middlekick.
						if (previousA==Combinaison.Attaque.mitraillette)
						{
							if (touche[currentTouche]==Combinaison.Touche.poing)
							{
								previousA=Combinaison.Attaque.direct2;
							}
							else
							{
								previousA=Combinaison.Attaque.chasse;
							}
						}
						else if (previousA==Combinaison.Attaque.jab)
						{
							if(touche[currentTouche]==Combinaison.Touche.poing)
							{
								// Only the second press of a round turns a jab into another jab;
								// later punches after a jab become direct.
								if(currentTouche==1)
								{
								previousA=Combinaison.Attaque.jab;
								}else{
								previousA=Combinaison.Attaque.direct;
								}
								
							}
							else
							{
								previousA=Combinaison.Attaque.lowkick;
							}
						}
						else if (previousA==Combinaison.Attaque.middlekick)
						{
							if(touche[currentTouche]==Combinaison.Touche.poing)
							{
								previousA=Combinaison.Attaque.jab;
							}
							else
							{
								previousA=Combinaison.Attaque.lowkick;
							}
						}
						else if (previousA==Combinaison.Attaque.lowkick)
						{
							if (touche[currentTouche]==Combinaison.Touche.poing)
							{
								previousA=Combinaison.Attaque.direct;
							}
							else
							{
								previousA=Combinaison.Attaque.highkick;
							}
						}
						else if (previousA==Combinaison.Attaque.direct)
						{
							if (touche[currentTouche]==Combinaison.Touche.poing)
							{
								previousA=Combinaison.Attaque.uppercut;
							}
							else
							{
								previousA=Combinaison.Attaque.frontkick;
							}
						}
						else if (previousA==Combinaison.Attaque.frontkick)
						{
							if (touche[currentTouche]==Combinaison.Touche.poing)
							{
								previousA=Combinaison.Attaque.uppercut2;
							}
							else
							{
								previousA=Combinaison.Attaque.retourne;
							}
						}
						else if (previousA==Combinaison.Attaque.uppercut2)
						{
							if (touche[currentTouche]==Combinaison.Touche.poing)
							{
								previousA=Combinaison.Attaque.direct2;
							}
							else
							{
								previousA=Combinaison.Attaque.chasse;
							}
						}
						else if (previousA==Combinaison.Attaque.piedarriere)
						{
							if (touche[currentTouche]==Combinaison.Touche.poing)
							{
								previousA=Combinaison.Attaque.direct;
							}
							else
							{
								previousA=Combinaison.Attaque.frontkick;
							}
						}
						else
						{
							// Attacks with no follow-up here, such as uppercut, highkick, chasse,
							// retourne or direct2, make this press play nada, and the press after
							// it restarts the chain.
							previousA=Combinaison.Attaque.nada;
						}
					}
					else
					{
						previousA=Combinaison.Attaque.nada;
					}
            }
					// Each john path ends here, returning the attack just stored in previousA.
					return previousA;
				}
				else if (((Joueur)(perso)).typeJoueur==Joueur.TypeJoueur.mike || ((Joueur)(perso)).typeJoueur==Joueur.TypeJoueur.john)
				{
					// The choice depends on position alone: jab or middlekick first, jab or
					// lowkick second, direct or highkick third, for punch or kick. So punch,
					// punch, punch, punch ends in an uppercut.
					if (currentTouche==0)
					{
						if (touche[0]==Combinaison.Touche.poing)
						{
							previousA=Combinaison.Attaque.jab;
							return previousA;
						}
						else
						{
							previousA=Combinaison.Attaque.middlekick;
							return previousA;
						}
					}
					else if (currentTouche==1)
					{
						if (touche[1]==Combinaison.Touche.poing)
						{
							previousA=Combinaison.Attaque.jab;
							return previousA;
						}
						else
						{
							previousA= Combinaison.Attaque.lowkick;
							return previousA;
						}
					}
					else if (currentTouche==2)
					{
						if (touche[2]==Combinaison.Touche.poing)
						{
							previousA=Combinaison.Attaque.direct;
							return previousA;
						}
						else
						{
							previousA=Combinaison.Attaque.highkick;
							return previousA;
						}
					}
					else if (currentTouche==3)
					{
						if (previousA==Combinaison.Attaque.direct)
						{
							if ( touche[3]==Combinaison.Touche.poing)
							{
								previousA=Combinaison.Attaque.uppercut;
								return previousA;
							}
							else
							{
								previousA=Combinaison.Attaque.highkick;
								return previousA;
							}
						}else
						{
							// The fourth press counts only after a direct; here and past the
							// fourth press, nada is returned and previousA is left as it was.
							return Combinaison.Attaque.nada;
						}
						
						
					}else
					{
						return Combinaison.Attaque.nada;
					}
				}else
				{
					// Joueur types other than john and mike get no attacks.
					return Combinaison.Attaque.nada;
				}
				
			}else	
			{
				
				// The enemy named "Djob" ignores touche and plays jab, jab, direct. With fewer
				// buffered presses, hasNext cuts the script short.
				if ( ((Ennemi)(perso)).nom=="Djob")
				{
					if (currentTouche==0)
					{
						previousA=Combinaison.Attaque.jab;
						return previousA;
					}
					else if (currentTouche==1)
					{
							previousA=Combinaison.Attaque.jab;
							return previousA;
					}
					else if (currentTouche==2)
					{
							previousA=Combinaison.Attaque.direct;
							return previousA;
					}else
					{
						return Combinaison.Attaque.nada;
					}
				}else if ( ((Ennemi)(perso)).nom=="Djab")
				{
					// The enemy named "Djab" likewise plays middlekick, lowkick, highkick whatever
					// was pressed.
					if (currentTouche==0)
					{
						previousA=Combinaison.Attaque.middlekick;
						return previousA;
					}
					else if (currentTouche==1)
					{
							previousA=Combinaison.Attaque.lowkick;
							return previousA;
					}
					else if (currentTouche==2)
					{
							previousA=Combinaison.Attaque.highkick;
							return previousA;
					}else
					{
						return Combinaison.Attaque.nada;
					}
				}else
				{
					
					if (currentTouche==0)
					{
						if (touche[0]==Combinaison.Touche.poing)
						{
							previousA=Combinaison.Attaque.jab;
							return previousA;
						}
						else
						{
							previousA=Combinaison.Attaque.middlekick;
							return previousA;
						}
					}
					else if (currentTouche==1)
					{
						if (touche[1]==Combinaison.Touche.poing)
						{
							previousA=Combinaison.Attaque.jab;
							return previousA;
						}
						else
						{
							previousA= Combinaison.Attaque.lowkick;
							return previousA;
						}
					}
					else if (currentTouche==2)
					{
						// previousA here is what the second press set: jab if it was a punch. So
						// punch then punch leads to direct, and kick then punch leads to uppercut.
						if (previousA==Combinaison.Attaque.jab)
						{
							if (touche[2]==Combinaison.Touche.poing)
							{
								previousA=Combinaison.Attaque.direct;
								return previousA;
							}
							else
							{
								previousA=Combinaison.Attaque.highkick;
								return previousA;
							}
						}
						else
						{
							if (touche[2]==Combinaison.Touche.poing)
							{
								previousA=Combinaison.Attaque.uppercut;
								return previousA;
							}
							else
							{
								previousA=Combinaison.Attaque.highkick;
								return previousA;
							}
						}
					}else
					{
						// Enemies get at most three attacks per round; later presses play nada.
						return Combinaison.Attaque.nada;
					}
				}
			}
		}
    }


    public class Zone
    {

        int topLimit, bottomLimit;
        public Vector2 leftExtremLimit, leftFirstLimit, rightFirstLimit, rightExtremLimit;
        public Boolean gauche, droite, haut, bas;
        /// <summary>
        /// Scratch values shared by getLeft and getRight and overwritten on each call.
        /// </summary>
        double limit, lengthY, lengthX, y;
        public Vector2 levelPosition;
        /// <summary>
        /// The points are the corners of an area: (x1,y1) and (x2,y2) bound the left side, (x3,y3)
        /// and (x4,y4) the right. y1 gives the top and y4 the bottom, and the four flags are stored
        /// as given.
        /// </summary>
        public Zone(int x1, int y1, int x2, int y2, int x3, int y3, int x4, int y4, Boolean g, Boolean d, Boolean h, Boolean b)
        {
            topLimit = y1;
            bottomLimit = y4;
            leftExtremLimit = new Vector2(x1, y1);
            leftFirstLimit = new Vector2(x2, y2);
            rightFirstLimit = new Vector2(x3, y3);
            rightExtremLimit = new Vector2(x4, y4);
            gauche = g;
            droite = d;
            haut = h;
            bas = b;
        }

        public int getTop()
        {
            return topLimit;
        }

        public int getBottom()
        {
            return bottomLimit;
        }

        /// <summary>
        /// Interpolates along the left side from leftFirstLimit, using v.Y plus 220. With
        /// leftExtremLimit (0,600), leftFirstLimit (100,400) and v.Y 280, y is 100, limit is
        /// 100·100/200 = 50, and the result is 150. The two left corners need different Y values
        /// for the ratio to be finite.
        /// </summary>
        public double getLeft(Vector2 v)
        {
            lengthY = Math.Abs(leftExtremLimit.Y - leftFirstLimit.Y);
            lengthX = Math.Abs(leftExtremLimit.X - leftFirstLimit.X);
            y = v.Y + 220 - leftFirstLimit.Y;
            limit = lengthX * y / lengthY;


            return leftFirstLimit.X + limit;
        }

        /// <summary>
        /// Measured from rightExtremLimit, with an absolute distance and a further 95 taken off.
        /// With rightFirstLimit (1100,400), rightExtremLimit (1200,600) and v.Y 280, y is |500−600|
        /// = 100, limit is 50, and the result is 1200−50−95 = 1055.
        /// </summary>
        public double getRight(Vector2 v)
        {
            lengthY = Math.Abs(rightExtremLimit.Y - rightFirstLimit.Y);
            lengthX = Math.Abs(rightExtremLimit.X - rightFirstLimit.X);
            y = Math.Abs(v.Y + 220 - rightExtremLimit.Y);
            limit = Math.Abs(lengthX * y / lengthY);
            return rightExtremLimit.X - limit- 95;
        }

    }

    public class PauseMainScreen
    {
        /// <summary>
        /// Highlighted item, 1 to 5; titres[cursor-1] and explic[cursor-1] belong to it.
        /// </summary>
        private int cursor;
        /// <summary>
        /// 0 until A confirms an item, then that item's number, or 777 from X. It stays set until
        /// init or initChoix.
        /// </summary>
        private int choix;
        SpriteFont normal;
        SpriteFont bold;
        SpriteFont option1, option2, option3;
        Color color1, color2, color3;
        SpriteBatch spriteBatch;
        MenuTitreImg[] titres;
        public Langage langage;
        public String[] explic;
        /// <summary>
        /// Purchase flag from the last Update. Draw reads it, and it is false before the first
        /// Update.
        /// </summary>
        Boolean buy;

         /// <summary>
         /// init runs before titres exists, which works because it only sets cursor and choix.
         /// </summary>
         public PauseMainScreen(Langage l)
        {
            this.init();
            this.titres = new MenuTitreImg[5];
            this.langage = l;
            explic = new String[5];
         }

        /// <summary>
        /// Fills the five help texts and cuts five items from one sprite sheet. Items 0–3 sit in a
        /// row at y 450 and item 4 sits below at y 571, each position offset by the item's own
        /// origin.
        /// </summary>
        public void LoadContent(SpriteFont normal,SpriteFont bold, Texture2D menuImages, SpriteBatch spriteBatch)
        {
            this.option1 = this.option2 = this.option3 = this.normal = normal;
            this.bold = bold;
            this.spriteBatch = spriteBatch;

            this.color1 = this.color2 = this.color3 = Color.Black;

            this.explic[0] = this.langage.PauseScreen_E0();
            this.explic[1] = this.langage.PauseScreen_E1();
            this.explic[2] = this.langage.PauseScreen_E2();
            this.explic[3] = this.langage.PauseScreen_E3();
            this.explic[4] = this.langage.PauseScreen_E4();

            titres[0] = new MenuTitreImg(menuImages, new Rectangle(972,78,148,47),1);
            titres[0].position.X = 128 + titres[0].origin.X;
            titres[0].position.Y=450+titres[0].origin.Y;
            titres[1] = new MenuTitreImg(menuImages, new Rectangle(974,16,391,57), 1);
            titres[1].position.X = 345 + titres[1].origin.X;
            titres[1].position.Y = 450 + titres[1].origin.Y;
            titres[2] = new MenuTitreImg(menuImages, new Rectangle(289,147,135,60), 1);
            titres[2].position.X = 740 + titres[2].origin.X;
            titres[2].position.Y = 450 + titres[2].origin.Y;
            titres[3] = new MenuTitreImg(menuImages, new Rectangle(372,11,106,44), 1);
            titres[3].position.X = 940 + titres[3].origin.X;
            titres[3].position.Y = 450 + titres[3].origin.Y;
            titres[4] = new MenuTitreImg(menuImages, new Rectangle(484,12,350,57), 1);
            titres[4].position.X = 810 + titres[4].origin.X;
            titres[4].position.Y = 571 + titres[4].origin.Y;
        }

        public int getChoix()
        {
            return this.choix;
        }

        public void init()
        {
            this.cursor = 1;
            this.initChoix();
        }

        public void initChoix()
        {
            this.choix = 0;
            this.cursor = 1;
        }

        /// <summary>
        /// Buttons count only on the rising edge: pressed now and released in previousGS. The stick
        /// counts when it crosses ±0.5 since previousGS, so the caller must pass the previous
        /// frame's state.
        /// </summary>
        public void Update(GamePadState keys, GamePadState previousGS, Boolean b)
        {
            buy = b;
            String label;
            // In trial mode the fifth help text is rebuilt on every call, with the warning
            // appended when b is false.
            if (Guide.IsTrialMode)
            {
                label = " (Your account can't purchase this game!)";
                if (!buy)
                {
                    explic[4] = this.langage.MainScreen_E3() + label;
                }
                else {
                    explic[4] = this.langage.MainScreen_E3();
                }
            }
             
                if (keys.Buttons.A == ButtonState.Pressed && previousGS.Buttons.A==ButtonState.Released)
                {
                    this.choix = this.cursor;
                    // Item 5 cannot be chosen on an account that cannot buy, so choix falls back
                    // to 0.
                    if (this.choix == 5 && !buy)
                    {
                        this.choix = 0;
                    }
                }

                // X gives 777 only in trial mode on an account that can buy.
                if (keys.Buttons.X == ButtonState.Pressed && (previousGS.Buttons.X == ButtonState.Released) && (Guide.IsTrialMode == true) && buy == true)
                {
                    this.choix = 777;
                }

                // Up and down only jump between item 1 and item 5, and only in trial mode; outside
                // it they do nothing.
                if ((keys.ThumbSticks.Left.Y > 0.5f && previousGS.ThumbSticks.Left.Y < 0.5f) || (keys.DPad.Up == ButtonState.Pressed && previousGS.DPad.Up == ButtonState.Released))
                {
                    if (Guide.IsTrialMode)
                    {
                        this.cursor = 1;
                    }
                }
                if ((keys.ThumbSticks.Left.Y < -0.5f && previousGS.ThumbSticks.Left.Y > -0.5f) || (keys.DPad.Down == ButtonState.Pressed && previousGS.DPad.Down == ButtonState.Released))
                {
                    if (Guide.IsTrialMode)
                    {
                        this.cursor = 5;
                    }
                }
                if ((keys.ThumbSticks.Left.X < -0.5f && previousGS.ThumbSticks.Left.X > -0.5f) || (keys.DPad.Left == ButtonState.Pressed && previousGS.DPad.Left == ButtonState.Released))
                {
                    if (this.cursor > 1)
                    {
                        this.cursor--;
                    }
                }
                // Right stops at item 5 in trial mode and at item 4 otherwise, so item 5 is
                // reachable only in trial mode.
                if ((keys.ThumbSticks.Left.X > 0.5f && previousGS.ThumbSticks.Left.X < 0.5f) || (keys.DPad.Right == ButtonState.Pressed && previousGS.DPad.Right == ButtonState.Released))
                {

                    if (Guide.IsTrialMode)
                    {
                        if (this.cursor < 5)
                        {
                            this.cursor++;
                        }
                    }
                    else
                    {
                        if (this.cursor < 4)
                        {
                            this.cursor++;
                        }
                    }
                }


            // Highlights the item under the cursor and clears the highlight on the other four.
            for (int i = 0; i < 5; i++)
            {
                    if (i == this.cursor - 1)
                    {
                        titres[i].Update(true);
                    }
                    else
                    {
                        titres[i].Update(false);
                    }
                }
           

            
        }

        /// <summary>
        /// Begins and ends its own batch, so the spriteBatch given to LoadContent must not already
        /// be inside Begin. Item 5 and the warning are drawn only in trial mode.
        /// </summary>
        public void Draw()
        {

            this.spriteBatch.Begin();
            for (int i = 0; i < 4; i++)
            {
                this.titres[i].Draw(this.spriteBatch);
            }

            if (Guide.IsTrialMode == true)
            {
                this.titres[4].Draw(this.spriteBatch);
                if (!buy)
                {
                    spriteBatch.DrawString(this.bold, "Your account can't purchase this game!", new Vector2(750, 620), Color.Red);
                }
            }
            // The help text follows the cursor, and cursor stays within 1–5, so the index is in
            // range.
            spriteBatch.DrawString(bold, explic[cursor-1] , new Vector2(128, 390), new Color(236, 230, 70));
            // Centres the line on a 1280-pixel width: x is (1280 − measured width) / 2.
            spriteBatch.DrawString(bold, "Visit us at http://blog.studio.example", new Vector2((1280-bold.MeasureString("Visit us at http://blog.studio.example").X)/2, 650), Color.White);
           this.spriteBatch.End();
        }
    }
    public class MyEnergyBarManager
    {
        /// <summary>
        /// Energy bars keyed by PlayerIndex; Hashtable.Add throws if a second bar is added for the
        /// same player.
        /// </summary>
        Hashtable listeJoueurs;
        List<Ennemi> listeEnnemis;
        Hashtable listeEnnemisTouches;

        public MyEnergyBarManager()
        {
            this.listeJoueurs = new Hashtable();
            this.listeEnnemisTouches = new Hashtable();
            this.listeEnnemis = new List<Ennemi>();
        }

        public void addJoueur(PlayerIndex p, EnergyBar e)
        {
            this.listeJoueurs.Add(p, e);
        }

        public void addEnnemi(Ennemi e)
        {
            this.listeEnnemis.Add(e);
        }
        
        /// <summary>
        /// Adds each enemy of the group in order; List.Add does not check for duplicates, so adding
        /// a group twice lists its enemies twice.
        /// </summary>
        public void addGroup(Group g)
        {
            foreach(Ennemi e in g.ennemi)
            {
                this.addEnnemi(e);
            }
        }

        /// <summary>
        /// Each bar has a fixed slot by player, 260 pixels apart at y 10 (x 40, 300, 560, 820), so
        /// the Hashtable's unspecified order does not matter.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            IDictionaryEnumerator i = this.listeJoueurs.GetEnumerator();
            while (i.MoveNext())
            {
                switch ((PlayerIndex)(i.Key))
                {

                    case PlayerIndex.One:
                        ((EnergyBar)(i.Value)).Draw(spriteBatch, 40, 10);
                        break;
                    case PlayerIndex.Two:
                        ((EnergyBar)(i.Value)).Draw(spriteBatch, 300, 10);
                        break;
                    case PlayerIndex.Three:
                        ((EnergyBar)(i.Value)).Draw(spriteBatch, 560, 10);
                        break;
                    case PlayerIndex.Four:
                        ((EnergyBar)(i.Value)).Draw(spriteBatch, 820, 10);
                        break;
                }
            }
        }
    }

	class MyContentManager : ContentManager
    {
        
        public MyContentManager(IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
        /// <summary>
        /// Goes straight to ReadAsset instead of through the base Load, which is the path that
        /// records loaded assets by name. null means no callback is given for disposable objects
        /// made during the read.
        /// </summary>
        public override T Load<T>(string assetName) 
        {
             return ReadAsset<T>(assetName, null); 
        } 
    }

      
}
