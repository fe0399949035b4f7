namespace VisuOutils
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using VisuControls;

	/// <summary>
	/// Description résumée de Outils.
	/// </summary>
	public class Outils
	{

		#region enumeration

		/// <summary>
		/// contient la liste des types d'outils
		/// utilisée par <see cref="_Type"/>
		/// </summary>
		public enum eType : int
		{
			/// <summary>
			/// pour effacer l'outil sélectionner
			/// </summary>
			Effacer = 0,
			/// <summary>
			/// la classe trace <see cref="LigneAffiche"/>
			/// </summary>
			Ligne,
			/// <summary>
			/// la classe trace <see cref="LegendeAffiche"/>
			/// </summary>
			Legende,
			/// <summary>
			/// la classe trace <see cref="MarqueurAffiche"/>
			/// </summary>
			Marqueur,
			/// <summary>
			/// la classe trace <see cref="PenteAffiche"/>
			/// </summary>
			Pente,
			/// <summary>
			/// la classe trace <see cref="DeltaTAffiche"/>
			/// </summary>
			DeltaT,
			/// <summary>
			/// la classe trace <see cref="DeltaVAffiche"/>
			/// </summary>
			DeltaV,
			/// <summary>
			/// la classe trace <see cref="DBlTangAffiche"/>
			/// </summary>
			DBlTang,
			/// <summary>
			/// Regression <see cref="RegressionAffiche"/>
			/// </summary>
			Reg_Affine,
			/// <summary>
			/// Regression <see cref="RegressionAffiche"/>
			/// </summary>
			Reg_Poly2,
			/// <summary>
			/// Regression <see cref="RegressionAffiche"/>
			/// </summary>
			Reg_Poly3,
			/// <summary>
			/// Regression <see cref="RegressionAffiche"/>
			/// </summary>
			Reg_Puissance,
			/// <summary>
			/// Regression <see cref="RegressionAffiche"/>
			/// </summary>
			Reg_Expo1,
			/// <summary>
			/// Regression <see cref="RegressionAffiche"/>
			/// </summary>
			Reg_Expo2,
			/// <summary>
			/// Regression <see cref="SinusAmortiExpAffiche"/>
			/// </summary>
			SinusAmortiExp,
			/// <summary>
			/// Regression <see cref="SinusAmortiLinAffiche"/>
			/// </summary>
			SinusAmortiLin,
			/// <summary>
			/// Regression <see cref="SinusAffiche"/>
			/// </summary>
			Sinus,
			/// <summary>
			/// Regression <see cref="RMSAffiche"/>
			/// </summary>
			RMS,


		};

		/// <summary>
		/// La liste des DeltaT
		/// utilisé dans <see cref="DeltaTAffiche"/>
		/// </summary>
		public enum eTypeDeltaT : int
		{
			/// <summary>
			/// affiche le DeltaT en seconde
			/// </summary>
			Temporel,
			/// <summary>
			/// affiche le deltaT en frequence
			/// </summary>
			Frequence,
			/// <summary>
			/// affiche le DeltaT en pulsation 
			/// 60/DeltaT
			/// </summary>
			pulsation,
		};

		#region ECHELLE STRUCT
		/// <summary>
		/// Structure qui permet de définir les axes
		/// </summary>
		public struct _GRAPH
		{
			/// <summary>
			/// position x du debut de l'axe
			/// </summary>
			public int Left;
			/// <summary>
			/// taille de l'axe
			/// </summary>
			public int Width;
			/// <summary>
			/// hauteur de la zone de tracé
			/// </summary>
			public int Height;
			/// <summary>
			/// position y du bord supérieur de la tracé, permet de calculer la position des points
			/// </summary>
			public int G_Top;
			/// <summary>
			/// milieu vertical de l'axe
			/// </summary>
			public int G_Mid;
			/// <summary>
			/// deprecated elle ne semble plus utilisée
			/// </summary>
			public int G_MidX;
			/// <summary>
			/// valeur max de l'axe
			/// </summary>
			public float Max;
			/// <summary>
			/// valeur min de l'axe
			/// </summary>
			public float Min;
			/// <summary>
			/// deprecated elle ne semble plus utilisée
			/// </summary>
			public float Quantum;
			/// <summary>
			/// deprecated elle ne semble plus utilisée
			/// </summary>
			public int NbreMax;
			/// <summary>
			/// unité utilisé pour l'affichage de la valeur
			/// </summary>
			public string strUnite;
		}
		#endregion

		/// <summary>
		/// Structure qui permet de regrouper les variables utilisée lors d'un zoom
		/// </summary>
		public struct _ZOOM
		{
			/// <summary>
			/// debut de l'axe des X visualisé
			/// </summary>
			public float fDebutX;
			/// <summary>
			/// fin de l'axe des X visualisé
			/// </summary>
			public float fFinX;
			/// <summary>
			/// debut de l'axe des Y visualisé
			/// </summary>
			public float fDebutY;
			/// <summary>
			/// fin de l'axe des Y visualisé
			/// </summary>
			public float fFinY;
		};

		/// <summary>
		/// struct utilisé pour les resultats des mesures
		/// </summary>
		public struct _PARA
		{
			/// <summary>
			/// donne l'etat des la mesure (affichée ou non
			/// </summary>
			public bool Enabled;
			/// <summary>
			/// nom du resultat
			/// </summary>
			public string Nom;
			/// <summary>
			/// valeur du resultat
			/// </summary>
			public float Value;

		};

		#endregion

		/// <summary>
		/// défini le type de l'outil.
		/// On utilise l'énumaration <see cref="eType"/> pour assigner une valeur à cet variable
		/// </summary>
		public byte _Type = 1;

		/// <summary>
		/// Tableau de 2 x 5 struct <see cref="_PARA"/> contient les résultats
		/// </summary>
		public _PARA[] _para1 = new _PARA[10];
		/// <summary>
		/// premier point de tracé de l'outil, c'est généralement aux coordonnées physique de l'image (pas de l'écran)
		/// </summary>
		public System.Drawing.PointF _PT1;
		/// <summary>
		/// second point de tracé de l'outil
		/// </summary>
		public System.Drawing.PointF _PT2;
		/// <summary>
		/// troisieme point de tracé de l'outil (ou dernier)
		/// </summary>
		public System.Drawing.PointF _PT3;
		/// <summary>
		/// quatrieme point de tracé de l'outil (ou dernier)
		/// </summary>
		public System.Drawing.PointF _PT4;
		/// <summary>
		/// cinquieme  point de tracé de l'outil (ou dernier)
		/// </summary>
		public System.Drawing.PointF _PT5;
		/// <summary>
		/// sixieme point de tracé de l'outil (ou dernier)
		/// </summary>
		public System.Drawing.PointF _PT6;
		/// <summary>
		/// septieme point de tracé de l'outil (ou dernier)
		/// </summary>
		public System.Drawing.PointF _PT7;
		/// <summary>
		/// huitieme point de tracé de l'outil (ou dernier)
		/// </summary>
		public System.Drawing.PointF _PT8;
		/// <summary>
		/// neuvieme point de tracé de l'outil (ou dernier)
		/// </summary>
		public System.Drawing.PointF _PT9;
		/// <summary>
		/// dixieme point de tracé de l'outil (ou dernier)
		/// </summary>
		public System.Drawing.PointF _PT10;

		/// <summary>
		/// unité utilisée pour l'affichage des valeurs des outils
		/// </summary>
		public string _strUnite;

		/// <summary>
		/// quand vrai trace une fleche en fin de ligne
		/// </summary>
		public bool FinFleche;

		/// <summary>
		/// deprecated plus utilisée
		/// </summary>
		public Rectangle _InitRect;

		/// <summary>
		/// est le debut du trace d'un outil
		/// </summary>
		public bool FirstDraw;

		/// <summary>
		/// donne la couleur de tracé des outils
		/// set et get <see cref="Couleur"/>
		/// </summary>
		public Color _Couleur = Color.Red;
		/// <summary>
		/// est l'Epaisseur du trait de l'outil
		/// set et get <see cref="Epaisseur"/>
		/// </summary>
		public int _Epaisseur = 1;
		/// <summary>
		/// défini le nom de l'outil affiché lors de la selection de l'outil
		/// </summary>
		public string strLegende = "";
		/// <summary>
		/// permet de mettre en evidence la sélection d'un point sur l'outil
		/// en cas de sélection la valeur est différente de -1
		/// </summary>
		public int _select = -1;
		/// <summary>
		/// en cas de selection de l'outil, cela permet de sauvegarder la position des points et de ne point déplacer l'outil lors de selection d'un point.
		/// </summary>
		public System.Drawing.PointF[] SaveSelect = new System.Drawing.PointF[10];

		/// <summary>
		/// description de l'axe X
		/// </summary>
		public Outils._GRAPH _GraphAxeX;

		/// <summary>
		/// description de l'axe Y
		/// </summary>
		public Outils._GRAPH _GraphAxeY;

		/// <summary>
		/// deprecated
		/// </summary>
		public byte _NumZone;

		#region MARQUEUR
		/// <summary>
		/// quand vrai trace la fleche dans le sens inverse
		/// utilisé pour la Ligne
		/// </summary>
		public bool DebutFleche = true;
		#endregion


		#region LEGENDE
		/// <summary>
		/// couleur du fond de la legende
		/// utilisée par <see cref="LegendeAffiche"/>
		/// </summary>
		public System.Drawing.Color Fond = Color.Aquamarine;
		#endregion

		#region deltaT
		/// <summary>
		/// avec la valeur frequence, permet d'afficher le temps en deltaT
		/// utilisé dans <see cref="DeltaTAffiche"/>
		/// </summary>
		public float _TimeStep;

		/// <summary>
		/// index maximum de l'axe X
		/// </summary>
		public int _NbStep;

		/// <summary>
		/// défini le type de deltaT à afficher
		/// <seealso cref="eTypeDeltaT"/>
		/// pour la prise en compte voir <see cref="DeltaTAffiche"/>
		/// </summary>
		public byte _Type_DeltaT = 0;
		#endregion

		/// <summary>
		/// définition du type de pente affiché dans la legende
		/// utilisé par <see cref="PenteAffiche"/>
		/// </summary>
		public byte _Type_Pente = 0;

		/// <summary>
		/// type de regression exponentielle
		/// </summary>
		public byte _Type_Expo;

		/// <summary>
		/// Tableau contenant les informations en Y du signal actif
		/// </summary>
		public System.Collections.Generic.List<PointF> m_Signal;
		/// <summary>
		/// Tableau contenant les informations en X du signal actif
		/// </summary>
		public System.Collections.Generic.List<PointF> m_SignalX;
		/// <summary>
		/// permet de connaitre le temps d'acquisition max, cela permet de mettre une plus grande echelle 
		/// ex: sinusoide de 100 seconde avec la possibilitée de sélectionner la demi periode ou l'amplitude crête
		/// </summary>
		public float _MaxTemp;

		/// <summary>
		/// vrai quand les paramètres du sinus amorti viennent de <see cref="FrmAjusteSinusAmorti"/> :
		/// ils ne sont plus recalculés depuis les poignées jusqu'au prochain déplacement de l'une d'elles
		/// </summary>
		public bool _ParaSaisis;

		public System.Drawing.PointF PT1
		{
			get { return _PT1; }
			set { _PT1 = value; }
		}

		public System.Drawing.PointF PT2
		{
			get { return _PT2; }
			set { _PT2 = value; }
		}

		public System.Drawing.PointF PT3
		{
			get { return _PT3; }
			set { _PT3 = value; }
		}

		public System.Drawing.PointF PT4
		{
			get { return _PT4; }
			set { _PT4 = value; }
		}

		public System.Drawing.PointF PT5
		{
			get { return _PT5; }
			set { _PT5 = value; }
		}

		public System.Drawing.PointF PT6
		{
			get { return _PT6; }
			set { _PT6 = value; }
		}

		public System.Drawing.PointF PT7
		{
			get { return _PT7; }
			set { _PT7 = value; }
		}

		public System.Drawing.PointF PT8
		{
			get { return _PT8; }
			set { _PT8 = value; }
		}

		public System.Drawing.PointF PT9
		{
			get { return _PT9; }
			set { _PT9 = value; }
		}

		public System.Drawing.PointF PT10
		{
			get { return _PT10; }
			set { _PT10 = value; }
		}

		/// <summary>
		/// couleur de tracé de l'outil
		/// </summary>
		public System.Drawing.Color Couleur
		{
			get { return _Couleur; }
			set { _Couleur = value; }
		}

		/// <summary>
		/// épaisseur du trait de l'outil
		/// </summary>
		public int Epaisseur
		{
			get { return _Epaisseur; }
			set { _Epaisseur = value; }
		}

		/// <summary>
		/// point sélectionné de l'outil (-1 si aucun)
		/// </summary>
		public int IsSelected
		{
			get { return _select; }
			set { _select = value; }
		}

		/// <summary>
		/// type de l'outil (<see cref="eType"/>)
		/// </summary>
		public int Type
		{
			get { return _Type; }
		}

		/// <summary>
		/// ouvre la fenêtre de configuration correspondant au type de l'outil
		/// </summary>
		public void Config()
		{
			// Types 2 and 3 (label, marker) edit their text, 5 picks the ΔT display unit, and 4
			// picks the slope legend form, 14 and 15 (damped sines) open the hand adjustment of
			// their parameters. Other types have no settings.
			if (_Type == 2 || _Type == 3)
			{
				InputBox _InputBox = new InputBox();
				strLegende = _InputBox.ShowD(strLegende);
				return;
			}
			if (_Type == 5)
			{
				FrmOutils _FrmOutils = new FrmOutils();
				_Type_DeltaT = (byte)_FrmOutils.ShowD();
				return;
			}
			if (_Type == 4)
			{
				FrmPente _FrmPente = new FrmPente();
				_Type_Pente = (byte)_FrmPente.ShowD(_Type_Pente);
			}
			if (_Type == 14 || _Type == 15)
			{
				string[] noms = (_Type == 14) ? new string[] { "a", "b", "T", "Phi", "Tau" } : new string[] { "a", "T", "Phi", "C", "D" };
				for (int i = 0; i < noms.Length; i++) _para1[i].Nom = noms[i];
				_ParaSaisis = true;
				new FrmAjusteSinusAmorti().ShowD(ref _para1, (_Type == 14) ? "y = a + b * cos ( t / T + Phi) * e^(-t/Tau)" : "y = a + cos ( t / T + Phi) * (C * t + D)", 5, ref _select);
			}
		}

		/// <summary>
		/// met en forme une valeur avec le préfixe d'unité adapté
		/// </summary>
		/// <param name="val">valeur à afficher</param>
		/// <param name="strUnit">unité de la valeur</param>
		/// <param name="text">si faux, les valeurs très grandes ou très petites sont affichées en notation scientifique</param>
		public static string MiseEnForme(float val, string strUnit, bool text)
		{
			// The unit is normalised, then an SI prefix is chosen so the number lands in roughly
			// the 1 to 1000 range. "%", "µS" and zero are left unscaled.
			string strVal = "";
			string unit = strUnit;
			if (unit == null) unit = "";
			// ToUpper output is compared with mixed-case literals. Only the "MG/L" comparison can
			// ever be true.
			if (unit.ToUpper() == "MG/L")
			{
				unit = "g/L";
				val = val / 1000;
			}
			if (unit.ToUpper() == "KLux")
			{
				unit = "Lux";
				val = val / 1000;
			}
			if (unit.ToUpper() == "km/h")
			{
				unit = "m/h";
				val = val / 1000;
			}

			// Example: 0.0042 with unit "V" becomes 4.2 and "mV". Values between exactly 1 and
			// 1000 are left as they are.
			if ((unit != "%") && (unit != "µS") && val != 0)
			{
				if (Math.Abs(val) < 1e-9)
				{
					val *= 1e12f;
					unit = "p" + unit;
				}
				else if (Math.Abs(val) < 0.000001)
				{
					val *= 1e9f;
					unit = "n" + unit;
				}
				else if (Math.Abs(val) < 0.001)
				{
					val *= 1e6f;
					unit = "µ" + unit;
				}
				else if (Math.Abs(val) < 1)
				{
					val *= 1000;
					unit = "m" + unit;
				}
				else if (Math.Abs(val) > 1e9f)
				{
					val /= 1e9f;
					unit = "G" + unit;
				}
				else if (Math.Abs(val) > 1e6f)
				{
					val /= 1e6f;
					unit = "M" + unit;
				}
				else if (Math.Abs(val) > 1000)
				{
					val /= 1000;
					unit = "k" + unit;
				}
			}

			if (!text)
			{
				// When text is false, values still at or above 1000, or below 0.001 after scaling
				// (for example with "%"), are shown in scientific notation such as "1.5E+3". All
				// other values get three decimals.
				if ((Math.Abs(val) >= 1000 || Math.Abs(val) < 0.001) && val != 0)
					strVal = val.ToString("0.##E+0");
				else
					strVal = val.ToString("0.000");
			}
			else
			{
				strVal = val.ToString("0.000");
			}
			return strVal + " " + unit;
		}

		/// <summary>
		/// donne la valeur sous forme de fraction (éventuellement en multiple de PI)
		/// </summary>
		/// <param name="d">valeur à convertir</param>
		/// <param name="Pi">vrai pour exprimer la valeur en multiple de PI</param>
		/// <param name="precis">vrai pour utiliser la valeur exacte de PI, sinon 3.14</param>
		public static string GetFraction(double d, bool Pi, bool precis)
		{
			// The fraction is read from the decimal digits of the rounded value. Example: 0.25
			// gives 25/100, which reduces by gcd 25 to 1/4.
			long denominateur = 0;
			long numerateur = 0;
			string strNum = "";
			string strDen = "";

			if (Pi)
			{
				// In PI mode the value is divided by π (or 3.14 when precis is false) before
				// rounding, so 1.5708 gives 0.5 and the text " PI / 2".
				if (precis) d /= Math.PI;
				else d /= 3.14;
				d = Math.Round(d, 2);
			}
			else
			{
				d = Math.Round(d, 3);
			}

			// Commas become dots so the split works under both French and invariant number
			// formats.
			string[] parties = d.ToString().Replace(",", ".").Split(new char[] { '.' });
			if (parties.Length > 1)
			{
				denominateur = Convert.ToInt64(Math.Pow(10, parties[1].Length));
				// The numerator is the same digit string with the separator removed. This is why
				// its scale matches denominateur = 10^(number of decimals).
				numerateur = Convert.ToInt64(d.ToString().Replace(",", "").Replace(".", ""));

				long pgcd = numerateur;
				long reste = denominateur;
				// This is Euclid's algorithm; pgcd ends as the greatest common divisor. With the
				// C# % operator, a negative numerator can give a negative gcd, and the sign fix
				// below then moves the sign to the numerator.
				while (reste != 0)
				{
					long temp = reste;
					reste = pgcd % reste;
					pgcd = temp;
				}
				numerateur /= pgcd;
				denominateur /= pgcd;
				if (denominateur < 0)
				{
					denominateur = -denominateur;
					numerateur = -numerateur;
				}

				strDen = denominateur.ToString();
				// A numerator of 1 is dropped and -1 becomes "- ", so the output reads "PI / 2"
				// instead of "1 PI / 2".
				if (Math.Abs(numerateur) > 1) strNum = numerateur.ToString();
				else if (Math.Sign(numerateur) >= 0) strNum = "";
				else strNum = "- ";
			}
			else
			{
				// An integer value, with no fractional part, is given the sentinel 1000. The tests
				// below then skip the "/ den" forms, and an integer is printed as itself, or as "k
				// PI" with an empty k.
				denominateur = 1000;
			}

			if (Pi && Math.Abs(denominateur) < 1000) return String.Format("{0} PI / {1}", strNum, strDen);
			if (Pi) return String.Format("{0} PI", strNum);
			// Denominators of 1000 or more (three-decimal values that do not reduce) fall back to
			// the plain decimal text.
			if (Math.Abs(denominateur) < 1000) return String.Format("{0} / {1}", strNum, strDen);
			return d.ToString();
		}


		/// <summary>
		/// utilisé dans les 3 fonctions
		/// Affiche
		/// EstDedans
		/// </summary>
		private float GetPtY(Outils._ZOOM zoom,int _Y)
		{
			// This is the inverse of ConvertGetPtY: a pixel row becomes a data value. G_Top maps
			// to Max, and G_Top + Height maps to Min. Example: Max 10, Min 0, G_Top 20, Height
			// 200, and row 120 gives 5. A zero Height divides by zero. The zoom argument is not
			// used.
			float valeur = (float)(_GraphAxeY.Max - ((_Y - _GraphAxeY.G_Top) * (_GraphAxeY.Max - _GraphAxeY.Min)) / _GraphAxeY.Height);
			return valeur;
		}



		/// <summary>
		/// permet de convertir un point en Y
		/// sert uniquement pour la fonction.
		/// utilisé dans <see cref="Affiche"/>
		/// </summary>
		private float ConvertGetPtY(float _Y)
		{
			
			float AAA = 0;

			// When Max and Min are both zero, the axis has no span. Every value is placed at a
			// fixed row two thirds of the height above G_Top, which avoids dividing by zero.
			if ((this._GraphAxeY.Max == 0) && (this._GraphAxeY.Min == 0))
			{
				AAA = this._GraphAxeY.G_Top - ((2 * this._GraphAxeY.Height) / 3);
			}
			else
			{
				// Data to pixels: Max maps to G_Top and Min to G_Top + Height. Example: Max 10,
				// Min 0, G_Top 20, Height 200, and the value 5 gives row 120.
				AAA = (this._GraphAxeY.G_Top + (_GraphAxeY.Height * (this._GraphAxeY.Max - _Y) / (this._GraphAxeY.Max - this._GraphAxeY.Min)));
			}
			return (float)AAA;

		}

		private string AjusteTemps(float a)
		{
			String unit;

			// Only the magnitude bands are chosen here. Below 100 µs the value is shown in µs,
			// below 1 s in ms, and otherwise in s, each with two decimals.
			if (a < 0.0001)
			{
				unit = "t = " + Math.Round(a * 1e6, 2).ToString() + " µs";
			}
			else if (a < 1)
			{
				unit = "t = " + Math.Round(a * 1e3, 2).ToString() + " ms";
			}
			else
			{
				unit = "t = " + Math.Round(a, 2).ToString() + " s";
			}
			return unit;

		}

		private string AjusteGrandeur(double val, string unit)
		{
			if (unit == null) unit = "";
			if (unit.ToUpper() == "MG/L")
			{
				unit = "g/L";
				val = val / 1000;
			}
			if (unit.ToUpper() == "KLux")
			{
				unit = "Lux";
				val = val / 1000;
			}
			if (unit.ToUpper() == "km/h")
			{
				unit = "m/h";
				val = val / 1000;
			}

			if ((unit != "%") && (unit != "µS") && val != 0)
			{
				if (Math.Abs(val) < 0.000001)
				{
					val *= 1e9;
					unit = "n" + unit;
				}
				else if (Math.Abs(val) < 0.001)
				{
					val *= 1e6;
					unit = "µ" + unit;
				}
				else if (Math.Abs(val) < 1)
				{
					val *= 1000;
					unit = "m" + unit;
				}

				else if (Math.Abs(val) > 1000000000)
				{
					val /= 1e9;
					unit = "G" + unit;
				}
				else if (Math.Abs(val) > 1000000)
				{
					val /= 1e6;
					unit = "M" + unit;
				}
				else if (Math.Abs(val) > 1000)
				{
					val /= 1000;
					unit = "k" + unit;
				}

			}
			// Unlike MiseEnForme, the unit is attached with no space, and there is no pico band.
			return Math.Round(val, 2).ToString() + unit;
		}


		/// <summary>
		/// utilisé dans <see cref="Affiche"/>
		/// </summary>
		private float GetPtX(Outils._ZOOM zoom,int _X, MODE Mode)
		{
			float AAA = 0;


			// In SIGNAL and SPECTRE modes X follows the zoom window, but the pixel span is taken
			// from _GraphAxeY's Left and Width. In XY mode the X axis limits are used instead. Any
			// other mode returns 0.
			if (Mode == MODE.SIGNAL || Mode == MODE.SPECTRE)
			{
				
				float _LocalfDebutX = zoom.fDebutX;
				float _LocalfFinX = zoom.fFinX;

				// Example: Left 50, Width 500, zoom 0 to 10 s, and pixel 300 gives (250 × 10) /
				// 500 = 5 s.
				AAA = (float)(((_X - this._GraphAxeY.Left) * (_LocalfFinX - _LocalfDebutX)) / this._GraphAxeY.Width + _LocalfDebutX);
			}
			else if (Mode == MODE.XY)
			{
				AAA = (float)(this._GraphAxeX.Min + ((_X - _GraphAxeX.Left) * (this._GraphAxeX.Max - this._GraphAxeX.Min)) / this._GraphAxeX.Width);
			}
			return (float)AAA;

		}

		private float ConvertGetPtX(Outils._ZOOM zoom,float tX, MODE Mode)
		{
			
			float AAA=0;

			if (Mode == MODE.SIGNAL || Mode == MODE.SPECTRE)
			{
				
				float _LocalfDebutX = zoom.fDebutX;
				float _LocalfFinX = zoom.fFinX;

				// This is the reverse of GetPtX. With the same axes, 5 s gives 50 + 500 × 5 / 10 =
				// 300 px. When fFinX equals fDebutX the result is infinite, and EstDedansFunc
				// rejects infinite values.
				AAA = (float)(this._GraphAxeY.Left + (this._GraphAxeY.Width * (tX - (_LocalfDebutX))) / (_LocalfFinX - _LocalfDebutX));
			}
			else if (Mode == MODE.XY)
			{
				AAA = (float)(this._GraphAxeX.Left + (this._GraphAxeX.Width * (tX - this._GraphAxeX.Min)) / (this._GraphAxeX.Max - this._GraphAxeX.Min));
			}
			return (float)AAA;

		}



		/// <summary>
		/// Affiche l'outil environné par les paramètres
		/// * zoom permet de connaitre les amplitudes des axes X et Y même en cas de zoom
		/// * par convention X,Y sont les coordonnées souris.
		/// la focntion doit transformer l'affichage pour qu'il soit cohérent avec les demandes
		/// </summary>
		/// <param name="_g">Graphic de l'outil</param>
		/// <param name="_rec">Rectangle de tracé</param>
		/// <param name="Zoom">permet de connaitre les zoom en X et Y</param>
		/// <param name="X">position en X de la souris</param>
		/// <param name="Y">position en Y de la sourie</param>
		/// <param name="click">vrai si l'outil est en cours de déplacement</param>
		/// <param name="Mode">permet de connaitre le mode (<see cref="MODE"/>)</param>
		
		public void Affiche(Graphics _g, Rectangle _rec,
			Outils._ZOOM Zoom,
			float X, float Y,bool click, MODE Mode,
			System.Collections.Generic.List<PointF> AxeY, System.Collections.Generic.List<PointF> AxeX)
		{
			// The signal lists are kept on the instance so that the fit and RMS routines can
			// window them later without them being passed again.
			m_Signal = AxeY;
			m_SignalX = AxeX;
			// _Type selects the drawing routine; the numbers follow eType (1 Ligne, 2 Legende, 3
			// Marqueur, 4 Pente, 5 DeltaT, 6 DeltaV, 7 DBlTang, 8-10 polynomial orders 1-3, 12-13
			// exponential, 14-16 sine fits, 17 RMS). Values 0 and 11 have no case here, so such a
			// tool draws nothing.
			switch (_Type)
			{

				case 1:
					{
						//traceur ligne
						LigneAffiche(_g,_rec, Zoom, X, Y,click,Mode);

					}
					break;
				case 2:
					{
						//traceur lengende
						LegendeAffiche(_g,_rec, Zoom, X, Y, click, Mode);
					}
					break;
				case 4:
					{
						PenteAffiche(_g, _rec, Zoom, X, Y, click, Mode);
					}
					break;
				case 3:
					{
						//traceur marqueur
						MarqueurAffiche(_g, _rec, Zoom, X, Y, click, Mode);
					}
					break;
				case 5:
					{
						DeltaTAffiche(_g,_rec, Zoom, X, Y,click, Mode);
					}
					break;
				case 17:
					{
						RMSAffiche(_g, _rec, Zoom, X, Y, click, Mode);
						
					}
					break;
				case 6:
					{
						DeltaVAffiche(_g,_rec, Zoom, X, Y,click, Mode);
					}
					break;
				case 7:
					{
						DBlTangAffiche(_g, _rec, Zoom, X, Y, click, Mode);
					}
					break;
				case 8:
					{
						RegressionAffiche(_g, _rec, Zoom, X, Y, click, Mode, 0);
					}
					break;
				case 9:
					{
						RegressionAffiche(_g, _rec, Zoom, X, Y, click, Mode, 1);
					}
					break;
				case 10:
					{
						RegressionAffiche(_g, _rec, Zoom, X, Y, click, Mode, 2);
					}
					break;
				case 12:
					{
						//fonction exponentielle
						RegressionAffiche(_g, _rec, Zoom, X, Y, click, Mode, 3);
					}
					break;
				case 13:
					{
						RegressionAffiche(_g, _rec, Zoom, X, Y, click, Mode, 4);
					}
					break;
				case 16:
					{
						SinusAffiche(_g, _rec, Zoom, X, Y,click, Mode);
					}
					break;
				case 14:
					{
						SinusAmortiExpAffiche(_g, _rec, Zoom, X, Y, click, Mode);
					}
					break;
				case 15:
					{
						SinusAmortiLinAffiche(_g, _rec, Zoom, X, Y, click, Mode);
					}
					break;
			}
		}

		/// <summary>
		/// Routine général qui appelle
		/// * <see cref="LigneEstDedans"/>
		/// * <see cref="LegendeEstDedans"/>
		/// * <see cref="MarqueurEstDedans"/>
		/// * <see cref="PenteEstDedans"/>
		/// * <see cref="DeltaTEstDedans"/>
		/// * <see cref="DeltaVEstDedans"/>
		/// * <see cref="DBlTangEstDedans"/>
		/// * <see cref="RegressionEstDedans"/>
		/// * <see cref="SinusEstDedans"/>
		/// * <see cref="SinusAmortiLinEstDedans"/>
		/// * <see cref="SinusAmortiExpEstDedans"/> 
		/// en fonction du type de l'outil
		/// </summary>
		/// <param name="_g">Graphic sur lequel on applique l'outil</param>
		/// <param name="_rect">Rectangle de tracé</param>
		/// <param name="Zoom">permet de connaitre les zoom en X et Y</param>
		/// <param name="_X">position X de la souris</param>
		/// <param name="_Y">position Y de la souris</param>
		/// <param name="Mode">permet de connaitre le mode (<see cref="MODE"/>)</param>
		/// <returns>vrai si les points _X et _Y sont envrionné d'un outils</returns>
		public bool EstDedans(Graphics _g, Rectangle _rect,
			Outils._ZOOM Zoom, float _X, float _Y, MODE Mode)
		{
			// This switch has to stay in step with the one in Affiche. A type with no case here,
			// such as 0 or 11, can never be picked with the mouse.
			switch (_Type)
			{
				case 1:
					{
						//traceur ligne
						return LigneEstDedans(_g, _rect, Zoom, _X, _Y, Mode);
					}
				case 2:
					{
						//traceur lengende
						return LegendeEstDedans(_g, _rect, Zoom, _X, _Y, Mode);
					}
				case 4:
					{
						return PenteEstDedans(_g, _rect, Zoom, _X, _Y, Mode);
					}
				case 3:
					{
						//traceur marqueur
						return MarqueurEstDedans(_g, _rect, Zoom, _X, _Y, Mode);
					}
				case 5:
					{
						return DeltaTEstDedans(_g, _rect, Zoom, _X, _Y, Mode);
					}
				case 17:
					{
						return RMSTEstDedans(_g, _rect, Zoom, _X, _Y, Mode);
					}
				case 6:
					{
						return DeltaVEstDedans(_g,  _rect, Zoom, _X, _Y, Mode);
					}
				case 7:
					{
						return DBlTangEstDedans(_g,  _rect, Zoom, _X, _Y, Mode);
					}
				case 8:
					{
						return RegressionEstDedans(_g,  _rect, Zoom, _X, _Y, Mode);
					}
				case 9:
					{
						return RegressionEstDedans(_g,  _rect, Zoom, _X, _Y, Mode);
					}
				case 10:
					{
						return RegressionEstDedans(_g, _rect, Zoom, _X, _Y, Mode);
					}
				case 12:
					{
						//fonction exponentielle
						return RegressionEstDedans(_g,  _rect, Zoom, _X, _Y, Mode);
					}
				case 13:
					{
						//fonction exponentielle2
						return RegressionEstDedans(_g,  _rect, Zoom, _X, _Y, Mode);
					}
				case 16:
					{
						//sinus
						return SinusEstDedans(_g, _rect, Zoom, _X, _Y, Mode);
					}
				case 14:
					{
						//sinus amorti exp
						return SinusAmortiExpEstDedans(_g, _rect, Zoom, _X, _Y, Mode);
					}
				case 15:
					{
						//sinus amorti lin
						return SinusAmortiLinEstDedans(_g, _rect, Zoom, _X, _Y, Mode);
					}

			}
			return false;



		}

		/// <summary>
		// Affiche l'outil 
		/// </summary>
		/// <param name="_g">Graphic de l'outil</param>
		/// <param name="_rec">Rectangle de tracé</param>
		/// <param name="Zoom">permet de connaitre les zoom en X et Y</param>
		/// <param name="X">position en X de la souris</param>
		/// <param name="Y">position en Y de la sourie</param>
		/// <param name="click">vrai si l'outil est en cours de déplacement</param>
		/// <param name="Mode">permet de connaitre le mode (<see cref="MODE"/>)</param>
		public void LigneAffiche(Graphics _g, Rectangle _rec, Outils._ZOOM Zoom, float X, float Y, bool click, MODE Mode)
		{
			float XX1, XX2, YY1, YY2;
			// click is true while dragging. The _select value chosen in Souris_Bas decides what
			// moves: 0 moves both ends by their stored offsets, and 1 or 2 moves only that end to
			// the cursor.
			if (click)
			{
				switch (_select)
				{
					case 0:
						{
							_PT1 = new PointF(SaveSelect[0].X + X, SaveSelect[0].Y + Y);
							_PT2 = new PointF(SaveSelect[1].X + X, SaveSelect[1].Y + Y);
							break;
						}
					case 1:
						{
							_PT1 = new PointF(X, Y);
							break;
						}
					case 2:
						{
							_PT2 = new PointF(X, Y);
							break;
						}
				}
			}

			XX1 = ConvertGetPtX(Zoom, _PT1.X, Mode);
			XX2 = ConvertGetPtX(Zoom, _PT2.X, Mode);
			YY1 = ConvertGetPtY(_PT1.Y);
			YY2 = ConvertGetPtY(_PT2.Y);

			PointF PT1Temp = new PointF(XX1, YY1);
			PointF PT2Temp = new PointF(XX2, YY2);

			int Epaisseur = this._Epaisseur;

			Pen _Pen = new Pen(this._Couleur, Epaisseur);
			_Pen.DashStyle = DashStyle.Solid;

			AdjustableArrowCap LocalCap = new AdjustableArrowCap(Epaisseur * 5, Epaisseur * 5);

			// Clipping is set to the plot area, so any part of the line outside the axes is not
			// drawn. The clip stays set on _g after return.
			_g.Clip = new Region(new System.Drawing.Rectangle(_GraphAxeY.Left, _GraphAxeY.G_Top, _GraphAxeY.Width, _GraphAxeY.Height));
			// Arrow heads are sized in proportion to the pen: 5 × thickness for both width and
			// height.
			if (FinFleche) _Pen.CustomEndCap = LocalCap;
			if (DebutFleche) _Pen.CustomStartCap = LocalCap;

			_g.DrawLine(_Pen, PT1Temp.X, PT1Temp.Y, PT2Temp.X, PT2Temp.Y);

			// Handles are drawn only while the tool is selected (_select >= 0).
			if (_select >= 0)
			{
				_g.FillRectangle(new SolidBrush(System.Drawing.Color.Aqua), PT1Temp.X - 4, PT1Temp.Y - 4, 8, 8);
			}

			if (_select >= 0)
			{
				_g.FillRectangle(new SolidBrush(System.Drawing.Color.Aqua), PT2Temp.X - 4, PT2Temp.Y - 4, 8, 8);
			}

			_Pen.Dispose();
		}

		/// <summary>
		/// défini la position des points P1 et P2 (les points utilisé par <see cref="LigneAffiche"/> )
		/// </summary>
		/// <param name="_X">position X de la souris</param>
		/// <param name="_Y">position Y de la souris</param>
		public void ChangePT1(Rectangle _rect, float _X, float _Y)
		{
			_PT1 = new PointF((float)_X, _Y);
		}

		/// <summary>
		/// défini la position des points P1 et P2 (les points utilisé par <see cref="LigneAffiche"/> )
		/// </summary>
		/// <param name="_X">position X de la souris</param>
		/// <param name="_Y">position Y de la souris</param>
		public void ChangePT2(Rectangle _rect, float _X, float _Y)
		{
			_PT2 = new PointF((float)_X, _Y);
		}
		/// <summary>
		/// défini la position des points P3 pour <see cref="LegendeAffiche"/>
		/// </summary>
		/// <param name="_X">position X de la souris</param>
		/// <param name="_Y">position Y de la souris</param>
		public void ChangePT3(Rectangle _rect, float _X, float _Y)
		{
			_PT3 = new PointF((float)_X, _Y);
		}
		/// <summary>
		/// défini la position des points P4
		/// </summary>
		/// <param name="_X">position X de la souris</param>
		/// <param name="_Y">position Y de la souris</param>
		public void ChangePT4(Rectangle _rect, float _X, float _Y)
		{
			_PT4 = new PointF((float)_X, _Y);
		}
		/// <summary>
		/// défini la position des points P5
		/// </summary>
		/// <param name="_X">position X de la souris</param>
		/// <param name="_Y">position Y de la souris</param>
		public void ChangePT5(Rectangle _rect, float _X, float _Y)
		{
			_PT5 = new PointF((float)_X, _Y);
		}

		/// <summary>
		/// défini la position des points P6
		/// </summary>
		/// <param name="_X">position X de la souris</param>
		/// <param name="_Y">position Y de la souris</param>
		public void ChangePT6(Rectangle _rect, float _X, float _Y)
		{
			_PT6 = new PointF((float)_X, _Y);
		}

		/// <summary>
		/// défini la position des points P7
		/// </summary>
		/// <param name="_X">position X de la souris</param>
		/// <param name="_Y">position Y de la souris</param>
		public void ChangePT7(Rectangle _rect, float _X, float _Y)
		{
			_PT7 = new PointF((float)_X, _Y);
		}

		/// <summary>
		/// défini la position des points P8
		/// </summary>
		/// <param name="_X">position X de la souris</param>
		/// <param name="_Y">position Y de la souris</param>
		public void ChangePT8(Rectangle _rect, float _X, float _Y)
		{
			_PT8 = new PointF((float)_X, _Y);
		}

		/// <summary>
		/// défini la position des points P9
		/// </summary>
		/// <param name="_X">position X de la souris</param>
		/// <param name="_Y">position Y de la souris</param>
		public void ChangePT9(Rectangle _rect, float _X, float _Y)
		{
			_PT9 = new PointF((float)_X, _Y);
		}


		/// <summary>
		/// défini la position des points P10
		/// </summary>
		/// <param name="_X">position X de la souris</param>
		/// <param name="_Y">position Y de la souris</param>
		public void ChangePT10(Rectangle _rect, float _X, float _Y)
		{
			_PT10 = new PointF((float)_X, _Y);
		}



		/// <summary>
		/// Routine général qui appelle
		/// * <see cref="LigneEstDedans"/>
		/// * <see cref="LegendeEstDedans"/>
		/// * <see cref="MarqueurEstDedans"/>
		/// * <see cref="PenteEstDedans"/>
		/// * <see cref="DeltaTEstDedans"/>
		/// * <see cref="DeltaVEstDedans"/>
		/// * <see cref="DBlTangEstDedans"/>
		/// * <see cref="RegressionEstDedans"/>
		/// * <see cref="SinusEstDedans"/>
		/// * <see cref="SinusAmortiLinEstDedans"/>
		/// * <see cref="SinusAmortiExpEstDedans"/> 
		/// en fonction du type de l'outil ( utilise tout de même mouse
		/// <seealso cref="EstDedans(Graphics, Rectangle, _ZOOM, float, float, MODE)"/>
		/// </summary>
		/// <param name="_g">Graphic sur lequel on applique l'outil</param>
		/// <param name="_rect">Rectangle de tracé</param>
		/// <param name="Zoom">permet de connaitre les zoom en X et Y</param>
		/// <param name="mouse">position X de la souris</param>
		/// <param name="Mode">permet de connaitre le mode (<see cref="MODE"/>)</param>
		/// <returns>vrai si les points _X et _Y sont envrionné d'un outils</returns>
		public bool EstDedans(Graphics _g, Rectangle _rect,
			Outils._ZOOM Zoom, PointF mouse, MODE Mode)
		{
			return EstDedans(_g, _rect, Zoom, mouse.X, mouse.Y, Mode );
		}




		/// <summary>
		/// ramene vrai si les coordonnées du point sont dans la fenêtre de détection
		/// </summary>
		/// <param name="XX1">Position en X du premier point</param>
		/// <param name="XX2">Position en X du second point</param>
		/// <param name="YY1">Position en Y du premier point</param>
		/// <param name="YY2">Position en Y de second point</param>
		/// <param name="_X">Position en X du point a sélectionner</param>
		/// <param name="_Y">Position en Y du point a sélectionner</param>
		public bool EstDedansFunc(float XX1, float XX2, float YY1, float YY2, float _X, float _Y)
		{
			// Arguments are screen pixels, not data units. Callers convert with ConvertGetPtX and
			// ConvertGetPtY first. A degenerate segment (XX1 == XX2 and YY1 == YY2) acts as a
			// point hit-test with a box of about 8 by 20 px.
			float Pente =0 ;
			float ordbor;
			
			float a1, b1,c1, d1;
			float i;


			if (XX1 > XX2)
			{
				a1 = XX2;
				b1 = XX1;
			}
			else
			{
				a1 = XX1;
				b1 = XX2;
			}

			if (YY1 > YY2)
			{
				c1 = YY2;
				d1 = YY1;
			}
			else
			{
				c1 = YY1;
				d1 = YY2;
			}

			PointF AA, BB;
			AA = new PointF(XX1, YY1);
			BB = new PointF(XX2, YY2);

		   // An infinite end point, for example from an axis with Max equal to Min in the
		   // converters, makes the walk below never end, so it is rejected first.
		   if ((Single.IsInfinity(a1)) || (Single.IsInfinity(b1)))
			   return false;

			// For a non-vertical segment, only the pixel columns a1 + k within ±4 px of _X are
			// walked, and the point is tested against a box of ±4 px in X and ±10 px around the
			// line's Y.
			if (((float)BB.X - AA.X) != 0)
			{
				Pente = ((BB.Y - AA.Y) / (BB.X - AA.X));
				ordbor = AA.Y - Pente * AA.X;
				float debut = a1;
				if (_X - 4 > a1) debut = (float)(a1 + Math.Floor((double)_X - 4 - a1));
				for (i = debut; (i <= b1) && (i <= _X + 4); i++)
				{
					int Y = (int)((Pente * i) + ordbor);
					//réalisation de la vérification dans le carré
					if ((_X <= i + 4) && (_X >= i - 4) && (_Y <= Y + 10) && (_Y >= Y - 10))
					{
						return true;
					}
				}
			}
			else
			{
				// This test is always true in this branch, because the difference above was zero.
				// The horizontal fallback in the else is therefore never reached.
				if (BB.X == AA.X) //droite verticale
				{
					// For a vertical segment the tolerance is ±4 px in X, and the Y range is
					// extended by 10 px at each end.
					if ((_X <= AA.X + 4) && (_X >= AA.X - 4) && (_Y <= d1 + 10) && (_Y >= c1 - 10))
					{
						return true;
					}
				}
				else
				{
					if ((_Y <= AA.Y + 4) && (_Y >= AA.Y - 4) && (_X <= b1 + 10) && (_X >= a1 - 10))
					{
						return true;
					}
				}
			}

			return false;
            
		}


		/// <summary>
		/// Ramene le numéro du point (1 à 10) situé dans la zone de détection, sinon -1
		/// </summary>
		/// <param name="_g">Graphic sur lequel on applique l'outil</param>
		/// <param name="_rect">Rectangle de tracé</param>
		/// <param name="Zoom">permet de connaitre les zoom en X et Y</param>
		/// <param name="_X">position X de la souris</param>
		/// <param name="_Y">position Y de la souris</param>
		/// <param name="Mode">permet de connaitre le mode (<see cref="MODE"/>)</param>
		public int EstDedansPT(Graphics _g, Rectangle _rect,
			Outils._ZOOM Zoom, float _X, float _Y, MODE Mode)
		{
			// The hit box is narrower than it is tall: plus or minus 8 px in X and plus or minus
			// 20 px in Y.
			int d = 8;
			int h = 20;

			float XX1 = ConvertGetPtX(Zoom, _PT1.X, Mode);
			float XX2 = ConvertGetPtX(Zoom, _PT2.X, Mode);
			float XX3 = ConvertGetPtX(Zoom, _PT3.X, Mode);
			float XX4 = ConvertGetPtX(Zoom, _PT4.X, Mode);
			float XX5 = ConvertGetPtX(Zoom, _PT5.X, Mode);
			float XX6 = ConvertGetPtX(Zoom, _PT6.X, Mode);
			float XX7 = ConvertGetPtX(Zoom, _PT7.X, Mode);
			float XX8 = ConvertGetPtX(Zoom, _PT8.X, Mode);
			float XX9 = ConvertGetPtX(Zoom, _PT9.X, Mode);
			float XX10 = ConvertGetPtX(Zoom, _PT10.X, Mode);
			float YY1 = ConvertGetPtY(_PT1.Y);
			float YY2 = ConvertGetPtY(_PT2.Y);
			float YY3 = ConvertGetPtY(_PT3.Y);
			float YY4 = ConvertGetPtY(_PT4.Y);
			float YY5 = ConvertGetPtY(_PT5.Y);
			float YY6 = ConvertGetPtY(_PT6.Y);
			float YY7 = ConvertGetPtY(_PT7.Y);
			float YY8 = ConvertGetPtY(_PT8.Y);
			float YY9 = ConvertGetPtY(_PT9.Y);
			float YY10 = ConvertGetPtY(_PT10.Y);

			// Handles are tested in order 1 to 10 and the first match wins. Points that were never
			// set sit at data (0,0), so a click near that position can report an unused handle
			// number.
			if ((_X > XX1 - d) && (_X < XX1 + d) && (_Y > YY1 - h) && (_Y < YY1 + h)) return 1;
			if ((_X > XX2 - d) && (_X < XX2 + d) && (_Y > YY2 - h) && (_Y < YY2 + h)) return 2;
			if ((_X > XX3 - d) && (_X < XX3 + d) && (_Y > YY3 - h) && (_Y < YY3 + h)) return 3;
			if ((_X > XX4 - d) && (_X < XX4 + d) && (_Y > YY4 - h) && (_Y < YY4 + h)) return 4;
			if ((_X > XX5 - d) && (_X < XX5 + d) && (_Y > YY5 - h) && (_Y < YY5 + h)) return 5;
			if ((_X > XX6 - d) && (_X < XX6 + d) && (_Y > YY6 - h) && (_Y < YY6 + h)) return 6;
			if ((_X > XX7 - d) && (_X < XX7 + d) && (_Y > YY7 - h) && (_Y < YY7 + h)) return 7;
			if ((_X > XX8 - d) && (_X < XX8 + d) && (_Y > YY8 - h) && (_Y < YY8 + h)) return 8;
			if ((_X > XX9 - d) && (_X < XX9 + d) && (_Y > YY9 - h) && (_Y < YY9 + h)) return 9;
			if ((_X > XX10 - d) && (_X < XX10 + d) && (_Y > YY10 - h) && (_Y < YY10 + h)) return 10;
			return (-1);
		}


		/// <summary>
		/// Ramene le numéro du point (1 à 10) situé dans la zone de détection, sinon -1
		/// </summary>
		/// <param name="_g">Graphic sur lequel on applique l'outil</param>
		/// <param name="_rect">Rectangle de tracé</param>
		/// <param name="Zoom">permet de connaitre les zoom en X et Y</param>
		/// <param name="mouse">position X de la souris</param>
		/// <param name="Mode">permet de connaitre le mode (<see cref="MODE"/>)</param>
		public int EstDedansPT(Graphics _g, Rectangle _rect,
			Outils._ZOOM Zoom, PointF mouse,  MODE Mode)
		{
			return EstDedansPT(_g, _rect, Zoom, mouse.X , mouse.Y,Mode);
		}


		/// <summary>
		/// Appelle deux fonctions
		/// 1 <see cref="EstDedans(Graphics, Rectangle, _ZOOM, PointF, MODE)"/>
		/// 2 <see cref="EstDedansPT(Graphics, Rectangle, _ZOOM, PointF, MODE)"/>
		/// utilise e.X et e.Y en position sourie
		/// si la routine appelée à la quelle est vrai (sur les points de l'outil)
		/// appelle <see cref="GetPtX(_ZOOM, int, MODE)"/> pour calculer X
		/// appelle <see cref="GetPtY(_ZOOM, int)"/> pour calculer Y
		/// 
		/// </summary>
		/// <param name="_g">Graphic de l'outil</param>
		/// <param name="_rect">Rectangle de tracé</param>
		/// <param name="Zoom">permet de connaitre les zoom en X et Y</param>
		/// <param name="e">position en X et Y de la souris</param>
		/// <param name="Mode">permet de connaitre le mode (<see cref="MODE"/>)</param>
		public int Souris_Bas(Graphics _g, Rectangle _rect, Outils._ZOOM Zoom, MouseEventArgs e, MODE Mode)
		{
			// Only a left button press can start a selection. Every other button returns -1, the
			// same value as a miss.
			PointF  pos = new PointF( (float) e.X ,(float)  e.Y );
			if (e.Button == MouseButtons.Left)
			{
				return Souris_Bas(_g, _rect, Zoom, pos, Mode);
			}
			return -1;

		}



		/// <summary>
		/// Appelle deux fonctions
		/// 1 <see cref="EstDedans(Graphics, Rectangle, _ZOOM, PointF, MODE)"/>
		/// 2 <see cref="EstDedansPT(Graphics, Rectangle, _ZOOM, PointF, MODE)"/>
		/// utilise _x et _y en position sourie
		/// si la routine appelée à la quelle est vrai (sur les points de l'outil)
		/// appelle <see cref="GetPtX(_ZOOM, int, MODE)"/> pour calculer X
		/// appelle <see cref="GetPtY(_ZOOM, int)"/> pour calculer Y
		/// 
		/// </summary>
		/// <param name="_g">Graphic sur lequel on applique l'outil</param>
		/// <param name="_rect">Rectangle de tracé</param>
		/// <param name="Zoom">permet de connaitre les zoom en X et Y</param>
		/// <param name="_x">position X de la souris</param>
		/// <param name="_y">position Y de la souris</param>
		/// <param name="Mode">permet de connaitre le mode (<see cref="MODE"/>)</param>
		public int Souris_Bas(Graphics _g, Rectangle _rect, Outils._ZOOM Zoom, float _x, float _y, MODE Mode)
		{
			PointF _p = new PointF((float)_x, (float)_y);
			return Souris_Bas(_g, _rect, Zoom, _p, Mode);
		}

		/// <summary>
		/// Appelle deux fonctions
		/// 1 <see cref="EstDedans(Graphics, Rectangle, _ZOOM, PointF, MODE)"/>
		/// 2 <see cref="EstDedansPT(Graphics, Rectangle, _ZOOM, PointF, MODE)"/>
		/// prend en compte e.X et e.Y comme position de la sourie
		/// 
		/// si la routine appelée à la quelle est vrai (sur les points de l'outil)
		/// appelle <see cref="GetPtX(_ZOOM, int, MODE)"/> pour calculer X
		/// appelle <see cref="GetPtY(_ZOOM, int)"/> pour calculer Y
		/// 
		/// </summary>
		/// <param name="_g">Graphic sur lequel on applique l'outil</param>
		/// <param name="_rect">Rectangle de tracé</param>
		/// <param name="Zoom">permet de connaitre les zoom en X et Y</param>
		/// <param name="e">position X de la souris</param>
		/// <param name="Mode">permet de connaitre le mode (<see cref="MODE"/>)</param>
		public int Souris_Bas(Graphics _g, Rectangle _rect, Outils._ZOOM Zoom, PointF e, MODE Mode)
		{
			// The whole outline of the tool is tested first, then the individual handles. Clicking
			// on the body of the tool but away from any handle gives _select = 0, which the
			// display routines treat as "move the whole tool".
			if (EstDedans(_g, _rect, Zoom, e.X, e.Y, Mode))
			{
				_select = EstDedansPT(_g, _rect, Zoom, e.X, e.Y, Mode);

				// The mouse position is turned from pixels into data units before the offsets are
				// stored. SaveSelect therefore holds data-unit offsets, and the case 0 branches
				// add them back to the data-unit X and Y passed to Affiche.
				e.X = GetPtX(Zoom, (int) e.X, Mode);
				e.Y = GetPtY(Zoom, (int)e.Y);

				// All ten offsets are stored even for tools with two points, so that any display
				// routine can move any subset of its points rigidly.
				this.SaveSelect[0] = new PointF((float)(this._PT1.X - e.X), (float)(this._PT1.Y - e.Y));
				this.SaveSelect[1] = new PointF((float)(this._PT2.X - e.X), (float)(this._PT2.Y - e.Y));
				this.SaveSelect[2] = new PointF((float)(this._PT3.X - e.X), (float)(this._PT3.Y - e.Y));
				this.SaveSelect[3] = new PointF((float)(this._PT4.X - e.X), (float)(this._PT4.Y - e.Y));
				this.SaveSelect[4] = new PointF((float)(this._PT5.X - e.X), (float)(this._PT5.Y - e.Y));
				this.SaveSelect[5] = new PointF((float)(this._PT6.X - e.X), (float)(this._PT6.Y - e.Y));
				this.SaveSelect[6] = new PointF((float)(this._PT7.X - e.X), (float)(this._PT7.Y - e.Y));
				this.SaveSelect[7] = new PointF((float)(this._PT8.X - e.X), (float)(this._PT8.Y - e.Y));
				this.SaveSelect[8] = new PointF((float)(this._PT9.X - e.X), (float)(this._PT9.Y - e.Y));
				this.SaveSelect[9] = new PointF((float)(this._PT10.X - e.X), (float)(this._PT10.Y - e.Y));

				// EstDedansPT returns -1 when no handle is hit; at this point that means "body
				// hit", so it is mapped to 0 (drag all).
				if (_select < 0) _select = 0;

				return _select;
			}

			return -1;

		}

		/// <summary>
		// Affiche l'outil 
		/// </summary>
		/// <param name="_g">Graphic de l'outil</param>
		/// <param name="_rec">Rectangle de tracé</param>
		/// <param name="Zoom">permet de connaitre les zoom en X et Y</param>
		/// <param name="X">position en X de la souris</param>
		/// <param name="Y">position en Y de la sourie</param>
		/// <param name="click">vrai si l'outil est en cours de déplacement</param>
		/// <param name="Mode">permet de connaitre le mode (<see cref="MODE"/>)</param>
		public void MarqueurAfficheOld(Graphics _g, Rectangle _rec, Outils._ZOOM Zoom, float X, float Y, bool click, MODE Mode)
		{
			if (click && (_select >= 0)) { _PT2.X = (float)X; _PT2.Y = (float)Y; }

			float XX = this.ConvertGetPtX(Zoom, _PT2.X, Mode);
			float YY = this.ConvertGetPtY(_PT2.Y);
			// This variant ignores the data Y and pins the label 40 px above the bottom.
			YY = _rec.Height - 40;
			System.Drawing.PointF PT1 = new PointF( XX, 30);
			System.Drawing.PointF PT2 = new PointF( XX,(float) (_rec.Height - 10));

			Pen _Pen = new Pen(this._Couleur, 2);
			_Pen.DashStyle = DashStyle.Dash;

			_g.Clip = new Region(new System.Drawing.Rectangle(_rec.Left, _rec.Top, _rec.Width, _rec.Height));

			_g.DrawLine(_Pen, PT1, PT2);

			_Pen = new Pen(this._Couleur, 1);
			_Pen.DashStyle = DashStyle.Solid;

			System.Drawing.Font _FontLegende = new Font("Courrier New", 10, FontStyle.Bold);

			if (String.IsNullOrEmpty(strLegende))
				strLegende = "";

			System.Drawing.SizeF hLegende = _g.MeasureString(strLegende, _FontLegende);
			_g.FillRectangle(new SolidBrush(Color.Beige), XX - hLegende.Width / 2 - 10, YY - 10, hLegende.Width + 20, 25);
			_g.DrawRectangle(_Pen, XX - hLegende.Width / 2 - 8, YY - 8, hLegende.Width + 16, 21);
			_g.DrawRectangle(_Pen, XX - hLegende.Width / 2 - 6, YY - 6, hLegende.Width + 12, 17);
			_g.DrawString(strLegende, _FontLegende, Brushes.Black, XX - hLegende.Width / 2, YY - 5);

			if (_select >= 0)
			{
				_g.FillRectangle(new SolidBrush(System.Drawing.Color.Aqua), PT1.X - 4, PT1.Y - 4, 8, 8);
			}

			if (_select >= 0)
			{
				_g.FillRectangle(new SolidBrush(System.Drawing.Color.Aqua), PT2.X - 4, PT2.Y - 4, 8, 8);
			}

			_Pen.Dispose();
			
		}

		/// <summary>
		// Affiche l'outil 
		/// </summary>
		/// <param name="_g">Graphic de l'outil</param>
		/// <param name="_rec">Rectangle de tracé</param>
		/// <param name="Zoom">permet de connaitre les zoom en X et Y</param>
		/// <param name="X">position en X de la souris</param>
		/// <param name="Y">position en Y de la sourie</param>
		/// <param name="click">vrai si l'outil est en cours de déplacement</param>
		/// <param name="Mode">permet de connaitre le mode (<see cref="MODE"/>)</param>
		public void MarqueurAffiche(Graphics _g, Rectangle _rec, Outils._ZOOM Zoom, float X, float Y, bool click, MODE Mode)
		{
			// A marker has only one meaningful point, _PT2. Any selected handle moves it, and only
			// its X sets the vertical line. The line runs from y = 30 to 10 px above the bottom of
			// the rectangle, whatever the data Y is.
			if (click && (_select >= 0)) { _PT2.X = (float)X; _PT2.Y = (float)Y; }

			float XX = this.ConvertGetPtX(Zoom, _PT2.X, Mode);
			// The label box is placed at the marker's data Y, so the label can be moved up and
			// down while the line stays full height.
			float YY = this.ConvertGetPtY(_PT2.Y);
			System.Drawing.PointF PT1 = new PointF(XX, 30);
			System.Drawing.PointF PT2 = new PointF(XX, (float)(_rec.Height - 10));



			// The marker is drawn only when its X falls inside the plot area. Otherwise nothing is
			// drawn, not even the label.
			if ((XX >= _GraphAxeY.Left) && (XX <= _GraphAxeY.Left + _GraphAxeY.Width))
			{
				Pen _Pen = new Pen(this._Couleur, 2);
				_Pen.DashStyle = DashStyle.Dash;

				_g.Clip = new Region(new System.Drawing.Rectangle(_rec.Left, _rec.Top, _rec.Width, _rec.Height));

				_g.DrawLine(_Pen, PT1, PT2);

				_Pen = new Pen(this._Couleur, 1);
				_Pen.DashStyle = DashStyle.Solid;

				System.Drawing.Font _FontLegende = new Font("Courrier New", 10, FontStyle.Bold);

				if (String.IsNullOrEmpty(strLegende))
					strLegende = "";

				System.Drawing.SizeF hLegende = _g.MeasureString(strLegende, _FontLegende);
				_g.FillRectangle(new SolidBrush(Color.Beige), XX - hLegende.Width / 2 - 10, YY - 10, hLegende.Width + 20, 25);
				_g.DrawRectangle(_Pen, XX - hLegende.Width / 2 - 8, YY - 8, hLegende.Width + 16, 21);
				_g.DrawRectangle(_Pen, XX - hLegende.Width / 2 - 6, YY - 6, hLegende.Width + 12, 17);
				_g.DrawString(strLegende, _FontLegende, Brushes.Black, XX - hLegende.Width / 2, YY - 5);
				if (_select >= 0)
				{
					_g.FillRectangle(new SolidBrush(System.Drawing.Color.Aqua), PT1.X - 4, PT1.Y - 4, 8, 8);
				}
				if (_select >= 0)
				{
					_g.FillRectangle(new SolidBrush(System.Drawing.Color.Aqua), PT2.X - 4, PT2.Y - 4, 8, 8);
				}
				_Pen.Dispose();
			}
		}

		/// <summary>
		//Affiche l'outil 
		/// </summary>
		/// <param name="_g">Graphic de l'outil</param>
		/// <param name="_rec">Rectangle de tracé</param>
		/// <param name="Zoom">permet de connaitre les zoom en X et Y</param>
		/// <param name="X">position en X de la souris</param>
		/// <param name="Y">position en Y de la sourie</param>
		/// <param name="click">vrai si l'outil est en cours de déplacement</param>
		/// <param name="Mode">permet de connaitre le mode (<see cref="MODE"/>)</param>
		public void PenteAffiche(Graphics _g, Rectangle _rec, Outils._ZOOM Zoom, float X, float Y, bool click, MODE Mode)
		{
			float XX1, XX2, YY1, YY2;

			
			if (click)
			{
				switch (_select)
				{
					case 0:
						{
							_PT1 = new PointF(SaveSelect[0].X + X, SaveSelect[0].Y + Y);
							_PT2 = new PointF(SaveSelect[1].X + X, SaveSelect[1].Y + Y);
							break;
						}
					case 1:
						{
							_PT1 = new PointF(X, Y);
							break;
						}
					case 2:
						{
							_PT2 = new PointF(X, Y);
							break;
						}
				}
			}

			XX1 = this.ConvertGetPtX(Zoom, _PT1.X, Mode);
			XX2 = this.ConvertGetPtX(Zoom, _PT2.X, Mode);
			YY1 = this.ConvertGetPtY(_PT1.Y);
			YY2 = this.ConvertGetPtY(_PT2.Y);

			System.Drawing.PointF PT1 = new PointF( XX1 , YY1 );
			System.Drawing.PointF PT2 = new PointF( XX2 , YY2);

			int Epaisseur = this._Epaisseur;

			Pen _Pen = new Pen(System.Drawing.Color.SeaGreen, Epaisseur);
			_Pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

			AdjustableArrowCap LocalCap = new AdjustableArrowCap(Epaisseur * 5, Epaisseur * 5);

			_g.Clip = new Region(new System.Drawing.Rectangle(_GraphAxeY.Left, _GraphAxeY.G_Top, _GraphAxeY.Width, _GraphAxeY.Height));

			_Pen.CustomEndCap = LocalCap;
			_Pen.CustomStartCap = LocalCap;

			_g.DrawLine(_Pen, PT1.X, PT1.Y, PT2.X, PT2.Y);

			if (_select >= 0)
			{
				_g.FillRectangle(new SolidBrush(System.Drawing.Color.Aqua), PT1.X - 4, PT1.Y - 4, 8, 8);
			}

			if (_select >= 0)
			{
				_g.FillRectangle(new SolidBrush(System.Drawing.Color.Aqua), PT2.X - 4, PT2.Y - 4, 8, 8);
			}


			// a and b are computed from data coordinates, not pixels. When both points have the
			// same X this divides by zero and the legend shows infinity or NaN.
			float a = (_PT1.Y - _PT2.Y) / (_PT1.X - _PT2.X);
			float b = (float)_PT1.Y - a * _PT1.X;

			// Rounding depends on magnitude: above 1000 no decimals are kept, above 1 two
			// decimals, otherwise four. Small slopes keep their significant digits this way.
			if (Math.Abs(a) > 1000)
				a = (float)Math.Round((double)a , 0);
			else if (Math.Abs(a) > 1)
				a = (float)Math.Round((double)a, 2);
			else
				a = (float)Math.Round((double)a, 4);
			
			
			if (Math.Abs(b) > 1000)
				b = (float)Math.Round((double)b , 0);
			else if (Math.Abs(b) > 1)
				b = (float)Math.Round((double)b, 2);
			else
				b = (float)Math.Round((double)b, 4);



			// Type 1 shows the full line equation. Any other value shows only the slope, with a
			// unit per mode: Y unit per second for SIGNAL, per nm for SPECTRE, and Y unit per X
			// unit for XY.
			if (_Type_Pente == 1) strLegende = "y= " + a.ToString() + ".x + " + b.ToString();
			else
			{
				strLegende = "Pente = " + a.ToString();
				if (Mode == MODE.SIGNAL) strLegende += " " + _strUnite + "/s";
				else if (Mode == MODE.SPECTRE) strLegende += " " + _strUnite + "/nm";
				else strLegende += " " + this._GraphAxeY.strUnite + "/" + this._GraphAxeX.strUnite;
			}


			System.Drawing.Font _FontLegende = new Font("Courrier New", 10, FontStyle.Bold);
			int yDec = (int)_g.MeasureString(strLegende, _FontLegende).Width / 2;
			_g.DrawString(strLegende, _FontLegende, new SolidBrush(this._Couleur), (float)((XX2 + XX1) / 2) - yDec, (float)((YY2 + YY1) / 2));


			_Pen.Dispose();
			_FontLegende.Dispose();
		}

		/// <summary>
		/// Détecte si un point est sur la pente
		/// </summary>
		public bool PenteEstDedans(Graphics _g, Rectangle _rect,
			Outils._ZOOM Zoom, float _X, float _Y, MODE Mode)
		{
			float XX1 = ConvertGetPtX(Zoom, _PT1.X, Mode);
			float XX2 = ConvertGetPtX(Zoom, _PT2.X, Mode);
			float YY1 = ConvertGetPtY(_PT1.Y);
			float YY2 = ConvertGetPtY(_PT2.Y);

			return EstDedansFunc(XX1, XX2, YY1, YY2, _X, _Y);
		}



		public bool MarqueurEstDedans(Graphics _g, Rectangle _rect,
			Outils._ZOOM Zoom, float _X, float _Y, MODE Mode)
		{
			// The hit test uses the same fixed vertical span as the drawing, from 30 to rect
			// height - 10.
			float XX = this.ConvertGetPtX(Zoom, _PT2.X, Mode);
			float YY1 = 30,YY2= _rect.Height - 10;

			return EstDedansFunc(XX, XX, YY1, YY2, _X, _Y);
		}





		/// <summary>
		/// Détecte si un point est sur la ligne
		/// </summary>
		public bool LigneEstDedans(Graphics _g, Rectangle _rect,
			Outils._ZOOM Zoom, float _X, float _Y, MODE Mode)
		{

			float XX1 = ConvertGetPtX(Zoom, _PT1.X, Mode);
			float XX2 = ConvertGetPtX(Zoom, _PT2.X, Mode);
			float YY1 = ConvertGetPtY( _PT1.Y);
			float YY2 = ConvertGetPtY(_PT2.Y);

			return EstDedansFunc(XX1, XX2, YY1, YY2, _X, _Y);
           
		}

		/// <summary>
		/// Affiche l'outil 
		/// </summary>
		/// <param name="_g">Graphic de l'outil</param>
		/// <param name="_rec">Rectangle de tracé</param>
		/// <param name="Zoom">permet de connaitre les zoom en X et Y</param>
		/// <param name="X">position en X de la souris</param>
		/// <param name="Y">position en Y de la sourie</param>
		/// <param name="click">vrai si l'outil est en cours de déplacement</param>
		/// <param name="Mode">permet de connaitre le mode (<see cref="MODE"/>)</param>
		public void LegendeAffiche(Graphics _g, Rectangle _rec, Outils._ZOOM Zoom, float X, float Y, bool click, MODE Mode)
		{
			TextBox _TextBox = new TextBox();
			
			if (click)
			{
				switch (_select)
				{
					case 0:
						{
							_PT1 = new PointF(SaveSelect[0].X + X, SaveSelect[0].Y + Y);
							_PT2 = new PointF(SaveSelect[1].X + X, SaveSelect[1].Y + Y);
							break;
						}
					case 1:
						{
							_PT1 = new PointF(X, Y);
							break;
						}
					case 2:
						{
							_PT2 = new PointF(X, Y);
							break;
						}
				}
			}

			// The box is drawn between the two corners whatever order they are in. x1,y1 is set to
			// the top-left and x2,y2 to the bottom-right before drawing.
			float XX1 = ConvertGetPtX(Zoom, _PT1.X, Mode);
			float XX2 = ConvertGetPtX(Zoom, _PT2.X, Mode);
			float YY1 = ConvertGetPtY(_PT1.Y);
			float YY2 = ConvertGetPtY(_PT2.Y);

			float y1, y2, x1, x2;
			if (XX1 > XX2)
			{
				x1 = XX2;
				x2 = XX1;
			}
			else
			{
				x1 = XX1;
				x2 = XX2;
			}
			if (YY1 > YY2)
			{
				y1 = YY2;
				y2 = YY1;
			}
			else
			{
				y1 = YY1;
				y2 = YY2;
			}

			// This repeats the move already applied above. The pixel corners were computed before
			// it, so this pass changes only the data points, not what is drawn in this call.
			if (click)
			{
				switch (_select)
				{
					case 0:
						{
							_PT1 = new PointF(SaveSelect[0].X + X, SaveSelect[0].Y + Y);
							_PT2 = new PointF(SaveSelect[1].X + X, SaveSelect[1].Y + Y);
							break;
						}
					case 1:
						{
							_PT1 = new PointF(X, Y);
							break;
						}
					case 2:
						{
							_PT2 = new PointF(X, Y);
							break;
						}
				}
			}


			System.Drawing.PointF PT1 = new PointF(XX1, YY1);
			System.Drawing.PointF PT2 = new PointF(XX2, YY2);

			Pen _Pen = new Pen(System.Drawing.Color.Black, 1);
			_Pen.DashStyle = DashStyle.Solid;

			_g.Clip = new Region(new System.Drawing.Rectangle(_GraphAxeY.Left, _GraphAxeY.G_Top, _GraphAxeY.Width, _GraphAxeY.Height));

			_g.FillRectangle(new SolidBrush(this.Fond), x1 - 2, y1 - 2, x2 - x1 + 4, y2 - y1 + 4);
			_g.DrawRectangle(_Pen, x1 - 2, y1 - 2, x2 - x1 + 4, y2 - y1 + 4);
			_g.DrawRectangle(_Pen, x1, y1, x2 - x1, y2 - y1);



			int xDec = 0;
			System.Drawing.Font _FontLegende = new Font("Courrier New", 10, FontStyle.Bold);
			if (String.IsNullOrEmpty(strLegende))
				strLegende = "";
			// The text is centred horizontally in the box. If the text is wider than the box, xDec
			// is negative and the text spills over both sides.
			xDec = (int)(x2 - x1 - _g.MeasureString(strLegende, _FontLegende).Width) / 2;

			_g.DrawString(strLegende, _FontLegende, Brushes.Black, x1 + xDec, y1 + (y2 - y1 - _FontLegende.Height) / 2);
			if (_select >= 0)
			{
				_g.FillRectangle(new SolidBrush(System.Drawing.Color.Aqua), PT1.X - 4, PT1.Y - 4, 8, 8);
			}

			if (_select >= 0)
			{
				_g.FillRectangle(new SolidBrush(System.Drawing.Color.Aqua), PT2.X - 4, PT2.Y - 4, 8, 8);
			}

			_Pen.Dispose();

		}


		/// <summary>
		/// Détecte si un point est à  l'intérieur de la légende
		/// </summary>
		public bool LegendeEstDedans(Graphics _g, Rectangle _rect,
			Outils._ZOOM Zoom, float _X, float _Y, MODE Mode)
		{

			float XX1 = ConvertGetPtX(Zoom, _PT1.X, Mode);
			float XX2 = ConvertGetPtX(Zoom, _PT2.X, Mode);
			float YY1 = ConvertGetPtY(_PT1.Y);
			float YY2 = ConvertGetPtY(_PT2.Y);

			return EstDedansFunc(XX1, XX2, YY1, YY2, _X, _Y);

		}


		/// <summary>
		/// Affiche l'outil 
		/// </summary>
		/// <param name="_g">Graphic de l'outil</param>
		/// <param name="_rec">Rectangle de tracé</param>
		/// <param name="Zoom">permet de connaitre les zoom en X et Y</param>
		/// <param name="X">position en X de la souris</param>
		/// <param name="Y">position en Y de la sourie</param>
		/// <param name="click">vrai si l'outil est en cours de déplacement</param>
		/// <param name="Mode">permet de connaitre le mode (<see cref="MODE"/>)</param>
		public void DeltaTAffiche(Graphics _g, Rectangle _rec, Outils._ZOOM Zoom, float X, float Y, bool click, MODE Mode)
		{
			float XX1, XX2, YY1, YY2;
			if (click)
			{
				switch (_select)
				{
					case 0:
						{
							_PT1 = new PointF(SaveSelect[0].X + X, SaveSelect[0].Y + Y);
							_PT2 = new PointF(SaveSelect[1].X + X, SaveSelect[1].Y + Y);
							break;
						}
					case 1:
						{
							_PT1 = new PointF(X, Y);
							break;
						}
					case 2:
						{
							_PT2 = new PointF(X, Y);
							break;
						}
				}
			}
			// A ΔT tool stays horizontal: both points share _PT2's Y, so dragging point 1 changes
			// only its X.
			_PT1.Y = _PT2.Y;


			XX1 = ConvertGetPtX(Zoom, _PT1.X, Mode);
			XX2 = ConvertGetPtX(Zoom, _PT2.X, Mode);
			YY1 = ConvertGetPtY(_PT1.Y);
			YY2 = ConvertGetPtY(_PT2.Y);

			PointF PT1 = new PointF(XX1, YY2);
			PointF PT2 = new PointF(XX2, YY2);

			int Epaisseur = this._Epaisseur;

			Pen _Pen = new Pen(System.Drawing.Color.SeaGreen, Epaisseur);
			_Pen.DashStyle = DashStyle.Solid;

			AdjustableArrowCap LocalCap = new AdjustableArrowCap(Epaisseur * 5, Epaisseur * 5);


			_g.Clip = new Region(new System.Drawing.Rectangle(_GraphAxeY.Left, _GraphAxeY.G_Top, _GraphAxeY.Width, _GraphAxeY.Height));

			_Pen.CustomEndCap = LocalCap;
			_Pen.CustomStartCap = LocalCap;

			_g.DrawLine(_Pen, PT1.X, PT2.Y, PT2.X, PT2.Y);

			if (_select >= 0)
			{
				_g.FillRectangle(new SolidBrush(System.Drawing.Color.Aqua), PT1.X - 4, PT1.Y - 4, 8, 8);
			}

			if (_select >= 0)
			{
				_g.FillRectangle(new SolidBrush(System.Drawing.Color.Aqua), PT2.X - 4, PT2.Y - 4, 8, 8);
			}

			
			// Two vertical guides mark the ends, from y = 30 to 10 px above the bottom.
			_g.DrawLine(_Pen, PT1.X, 30, PT1.X, _rec.Height - 10);
			_g.DrawLine(_Pen, PT2.X, 30, PT2.X, _rec.Height - 10);

			// Only the horizontal distance counts. The unit depends on Mode: X axis units in XY,
			// whole nm in SPECTRE, and otherwise time, frequency or beats per minute, chosen by
			// _Type_DeltaT.
			float deltaT = Math.Abs(_PT1.X - _PT2.X);
			if (Mode == MODE.XY)
			{
				strLegende = Outils.MiseEnForme(deltaT , this._GraphAxeX.strUnite, true);

			}
			else if (Mode == MODE.SPECTRE) strLegende = ((int)deltaT).ToString() +" nm";
			else
			{

				if (_Type_DeltaT == (byte)eTypeDeltaT.Temporel)
				{
					strLegende = AjusteTemps(deltaT);
				}

				else if (_Type_DeltaT == (byte)eTypeDeltaT.Frequence)
				{
					// Frequency is 1/ΔT. Example: ΔT = 0.02 s gives 50 Hz. Exactly 1 Hz matches no
					// branch and leaves the previous legend in place. ΔT = 0 gives infinity, shown
					// as MHz.
					deltaT = 1 / deltaT;
					if (deltaT > 1000000) strLegende = "F = " + Math.Round(deltaT/1e6, 2).ToString() + " MHz";
					else if (deltaT > 1000) strLegende = "F = " + Math.Round(deltaT / 1e3, 2).ToString() + " KHz";
					else if (deltaT > 1) strLegende = "F = " + Math.Round(deltaT, 2).ToString() + " Hz";
					else if (deltaT < 1) strLegende = "F = " + Math.Round(deltaT * 1000, 2).ToString() + " mHz";
				}
				else if (_Type_DeltaT == (byte)eTypeDeltaT.pulsation)
				{
					// Pulsation is read as beats per minute: 60/ΔT. Example: ΔT = 0.8 s gives 75
					// bpm.
					deltaT = 60 / deltaT;
					strLegende = Math.Round(deltaT, 2).ToString() + " bpm";
				}
			}
			System.Drawing.Font _FontLegende = new Font("Courrier New", 10, FontStyle.Bold);
			int yDec = (int)_g.MeasureString(strLegende, _FontLegende).Width / 2;
			_g.DrawString(strLegende, _FontLegende, new SolidBrush(this._Couleur), (float)((XX2 + XX1) / 2) - yDec, YY2);


			_Pen.Dispose();
			_FontLegende.Dispose();
		
		}

		/// <summary>
		/// Détecte si un point est sur le deltaT
		/// </summary>
		public bool DeltaTEstDedans(Graphics _g, Rectangle _rect, Outils._ZOOM Zoom, float _X, float _Y, MODE Mode)
		{

			float XX1 = ConvertGetPtX(Zoom, _PT1.X, Mode);
			float XX2 = ConvertGetPtX(Zoom, _PT2.X, Mode);
			// The hit test uses _PT2's Y for both ends, matching the forced horizontal drawing.
			float YY1 = ConvertGetPtY( _PT2.Y);
			float YY2 = ConvertGetPtY(_PT2.Y);

			return EstDedansFunc(XX1, XX2, YY1, YY2, _X, _Y);

		}

		/// <summary>
		/// Affiche l'outil 
		/// </summary>
		/// <param name="_g">Graphic de l'outil</param>
		/// <param name="_rec">Rectangle de tracé</param>
		/// <param name="Zoom">permet de connaitre les zoom en X et Y</param>
		/// <param name="X">position en X de la souris</param>
		/// <param name="Y">position en Y de la sourie</param>
		/// <param name="click">vrai si l'outil est en cours de déplacement</param>
		/// <param name="Mode">permet de connaitre le mode (<see cref="MODE"/>)</param>
		public void RMSAffiche(Graphics _g, Rectangle _rec, Outils._ZOOM Zoom, float X, float Y, bool click, MODE Mode)
		{
			float XX1, XX2, YY1, YY2;
			if (click)
			{
				switch (_select)
				{
					case 0:
						{
							_PT1 = new PointF(SaveSelect[0].X + X, SaveSelect[0].Y + Y);
							_PT2 = new PointF(SaveSelect[1].X + X, SaveSelect[1].Y + Y);
							break;
						}
					case 1:
						{
							_PT1 = new PointF(X, Y);
							break;
						}
					case 2:
						{
							_PT2 = new PointF(X, Y);
							break;
						}
				}
			}
			_PT1.Y = _PT2.Y;


			XX1 = ConvertGetPtX(Zoom, _PT1.X, Mode);
			XX2 = ConvertGetPtX(Zoom, _PT2.X, Mode);
			YY1 = ConvertGetPtY( _PT1.Y);
			YY2 = ConvertGetPtY( _PT2.Y);

			PointF PT1 = new PointF(XX1, YY2);
			PointF PT2 = new PointF(XX2, YY2);

			int Epaisseur = this._Epaisseur;

			Pen _Pen = new Pen(System.Drawing.Color.SeaGreen, Epaisseur);
			_Pen.DashStyle = DashStyle.Solid;

			AdjustableArrowCap LocalCap = new AdjustableArrowCap(Epaisseur * 5, Epaisseur * 5);


			_g.Clip = new Region(new System.Drawing.Rectangle(_GraphAxeY.Left, _GraphAxeY.G_Top, _GraphAxeY.Width, _GraphAxeY.Height));

			_Pen.CustomEndCap = LocalCap;
			_Pen.CustomStartCap = LocalCap;

			_g.DrawLine(_Pen, PT1.X, PT2.Y, PT2.X, PT2.Y);

			if (_select >= 0)
			{
				_g.FillRectangle(new SolidBrush(System.Drawing.Color.Aqua), PT1.X - 4, PT1.Y - 4, 8, 8);
			}

			if (_select >= 0)
			{
				_g.FillRectangle(new SolidBrush(System.Drawing.Color.Aqua), PT2.X - 4, PT2.Y - 4, 8, 8);
			}

			
			_g.DrawLine(_Pen, PT1.X, 30, PT1.X, _rec.Height - 10);
			_g.DrawLine(_Pen, PT2.X, 30, PT2.X, _rec.Height - 10);

			// RMS is only computed in SIGNAL mode, over the samples windowed between the two X
			// positions.
			float deltaT = Math.Abs(_PT1.X - _PT2.X);
			if (Mode != MODE.SIGNAL)  strLegende = "non quantifiable";
			else
			{

				 System.Collections.Generic.List<PointF> NewPF=new List<PointF>();
				RegressionFENETRAGE(ref NewPF, Mode);
				double max = -100000, min = 100000, Somme = 0, DT = 0;
				double Si = 0, sTotal = 0;
				if (NewPF.Count > 0)
				{
					Somme = 0;
					// This is a rectangle-rule integral of y² dt. Each sample is weighted by its
					// gap to the previous one, and the first sample only serves as the starting
					// time. Gaps that are zero or negative are skipped, so duplicate timestamps
					// add nothing.
					for (int i = 1; i < NewPF.Count; i++)
					{
						Si = NewPF[i].Y;
						DT = NewPF[i].X - NewPF[i -1 ].X;
						Somme += Si;
						if (DT > 0) sTotal += (Si * Si * DT);
						if (Si > max) max = Si;
						if (Si < min) min = Si;
					}
					// RMS = sqrt(∫y²dt / total span). Example: samples 2, 2 with 0.5 s spacing
					// over a 1 s window give sqrt(4 × 1 / 1) = 2. A window of one sample has zero
					// span, which gives NaN or infinity.
					deltaT = (float)(Math.Sqrt(sTotal / (NewPF[NewPF.Count - 1].X - NewPF[0].X)));

					if (deltaT < 0.0001) strLegende = Math.Round(deltaT * 1e6, 2).ToString() + "µ" + _GraphAxeY.strUnite + " RMS";
					else if (deltaT < 1) strLegende = Math.Round(deltaT * 1e3, 2).ToString() + "m" + _GraphAxeY.strUnite + " RMS";
					else if (deltaT > 1000) strLegende = Math.Round(deltaT / 1e3, 2).ToString() +  "k" + _GraphAxeY.strUnite + " RMS";
					else strLegende = Math.Round(deltaT, 2).ToString() + _GraphAxeY.strUnite + " RMS";
				}
				else strLegende = "non quantifiable";

			}
			System.Drawing.Font _FontLegende = new Font("Courrier New", 10, FontStyle.Bold);
			int yDec = (int)_g.MeasureString(strLegende, _FontLegende).Width / 2;
			_g.DrawString(strLegende, _FontLegende, new SolidBrush(this._Couleur), (float)((XX2 + XX1) / 2) - yDec, YY2);


			_Pen.Dispose();
			_FontLegende.Dispose();
		
		}

		/// <summary>
		/// Détecte si un point est sur l'outil RMS
		/// </summary>
		public bool RMSTEstDedans(Graphics _g, Rectangle _rect, Outils._ZOOM Zoom, float _X, float _Y, MODE Mode)
		{
			float XX1 = ConvertGetPtX(Zoom, _PT1.X, Mode);
			float XX2 = ConvertGetPtX(Zoom, _PT2.X, Mode);
			float YY1 = ConvertGetPtY(_PT2.Y);
			float YY2 = ConvertGetPtY(_PT2.Y);

			return EstDedansFunc(XX1, XX2, YY1, YY2, _X, _Y);

		}

		/// <summary>
		/// Affiche l'outil 
		/// </summary>
		/// <param name="_g">Graphic de l'outil</param>
		/// <param name="_rec">Rectangle de tracé</param>
		/// <param name="Zoom">permet de connaitre les zoom en X et Y</param>
		/// <param name="X">position en X de la souris</param>
		/// <param name="Y">position en Y de la sourie</param>
		/// <param name="click">vrai si l'outil est en cours de déplacement</param>
		/// <param name="Mode">permet de connaitre le mode (<see cref="MODE"/>)</param>
		public void DeltaVAffiche(Graphics _g, Rectangle _rec, Outils._ZOOM Zoom, float X, float Y, bool click, MODE Mode)
		{
			float XX1, XX2, YY1, YY2;
			if (click)
			{
				switch (_select)
				{
					case 0:
						{
							_PT1 = new PointF(SaveSelect[0].X + X, SaveSelect[0].Y + Y);
							_PT2 = new PointF(SaveSelect[1].X + X, SaveSelect[1].Y + Y);
							break;
						}
					case 1:
						{
							_PT1 = new PointF(X, Y);
							break;
						}
					case 2:
						{
							_PT2 = new PointF(X, Y);
							break;
						}
				}
			}

			// A ΔV tool stays vertical: both points share _PT2's X, so only the Y values measure
			// the difference.
			_PT1.X = _PT2.X;

			XX1 = ConvertGetPtX(Zoom, _PT1.X, Mode);
			XX2 = ConvertGetPtX(Zoom, _PT2.X, Mode);
			YY1 = ConvertGetPtY(_PT1.Y);
			YY2 = ConvertGetPtY( _PT2.Y);

			System.Drawing.PointF PT1 = new PointF(XX2, YY1);
			System.Drawing.PointF PT2 = new PointF(XX2, YY2);

			int Epaisseur = this._Epaisseur;

			Pen _Pen = new Pen(System.Drawing.Color.SeaGreen, Epaisseur);
			_Pen.DashStyle = DashStyle.Solid;

			AdjustableArrowCap LocalCap = new AdjustableArrowCap(Epaisseur * 5, Epaisseur * 5);

			_g.Clip = new Region(new System.Drawing.Rectangle(_GraphAxeY.Left, _GraphAxeY.G_Top, _GraphAxeY.Width, _GraphAxeY.Height));

			_Pen.CustomEndCap = LocalCap;
			_Pen.CustomStartCap = LocalCap;

			_g.DrawLine(_Pen, PT2.X, PT1.Y, PT2.X, PT2.Y);

			if (_select >= 0)
			{
				_g.FillRectangle(new SolidBrush(System.Drawing.Color.Aqua), PT1.X - 4, PT1.Y - 4, 8, 8);
			}

			if (_select >= 0)
			{
				_g.FillRectangle(new SolidBrush(System.Drawing.Color.Aqua), PT2.X - 4, PT2.Y - 4, 8, 8);
			}
			
			// Horizontal guides are drawn at both levels. They span the drawing rectangle widened
			// by 10 px on the left.
			_g.DrawLine(_Pen, _rec.Left - 10, PT1.Y, _rec.Width + 10, PT1.Y);
			_g.DrawLine(_Pen, _rec.Left - 10, PT2.Y, _rec.Width + 10, PT2.Y);


			// Only the data-unit vertical gap is used. The prefix is chosen like the RMS legend: µ
			// below 1e-4, m below 1, k above 1000.
			float deltaV = Math.Abs(_PT1.Y - _PT2.Y);

			if (deltaV < 0.0001) strLegende =   Math.Round(deltaV * 1e6, 2).ToString() +  "µ" + _GraphAxeY.strUnite;
			else if (deltaV < 1) strLegende =   Math.Round(deltaV * 1e3, 2).ToString() +  "m" + _GraphAxeY.strUnite;
			else if (deltaV > 1000) strLegende =   Math.Round(deltaV / 1e3, 2).ToString() +  "k" + _GraphAxeY.strUnite;
			else strLegende =   Math.Round(deltaV, 2).ToString()  + _GraphAxeY.strUnite;


			System.Drawing.Font _FontLegende = new Font("Courrier New", 10, FontStyle.Bold);
			int xDec = (int)_g.MeasureString(strLegende, _FontLegende).Width / 2;

			_g.DrawString(strLegende, _FontLegende, new SolidBrush(this._Couleur), (float)(XX2 - xDec), (float)((YY2 + YY1) / 2));


			_Pen.Dispose();
			_FontLegende.Dispose();
		}

		/// <summary>
		/// Détecte si un point à  l'intérieur d'un deltaV
		/// </summary>
		public bool DeltaVEstDedans(Graphics _g, Rectangle _rect, Outils._ZOOM Zoom, float _X, float _Y, MODE Mode)
		{

			// Both X values come from _PT2, because the drawing forces point 1 onto point 2's X.
			float XX1 = ConvertGetPtX(Zoom, _PT2.X, Mode);
			float XX2 = ConvertGetPtX(Zoom, _PT2.X, Mode);
			float YY1 = ConvertGetPtY(_PT1.Y);
			float YY2 = ConvertGetPtY(_PT2.Y);


			return EstDedansFunc(XX1, XX2, YY1, YY2, _X, _Y);

		}

		/// <summary>
		/// Affiche l'outil 
		/// </summary>
		/// <param name="_g">Graphic de l'outil</param>
		/// <param name="_rec">Rectangle de tracé</param>
		/// <param name="Zoom">permet de connaitre les zoom en X et Y</param>
		/// <param name="X">position en X de la souris</param>
		/// <param name="Y">position en Y de la sourie</param>
		/// <param name="click">vrai si l'outil est en cours de déplacement</param>
		/// <param name="Mode">permet de connaitre le mode (<see cref="MODE"/>)</param>
		public void SinusAffiche(Graphics _g, Rectangle _rec, Outils._ZOOM Zoom, float X, float Y, bool click, MODE Mode)

		{
			System.Collections.Generic.List<PointF> NewData = new List<PointF>();
			NewData.AddRange(m_Signal);

			// FirstDraw seeds the fit handles from the data between the two X positions. _PT3 is
			// set at the window's maximum Y and _PT4 at the centre of the plot. These later set
			// amplitude and offset.
			if (FirstDraw)
			{
				double dTemp1, dTemp2;

				int D1 = 0, D2 = 0, F1 = 0;
				int F2 = m_Signal.Count;

				if (Mode == MODE.SIGNAL)

				{

					dTemp1 = _PT1.X;
					dTemp2 = _PT2.X;
					if (dTemp1 > dTemp2)     //min ore on definie le debut et la fin
					{
						double eTemp = dTemp2;
						dTemp2 = dTemp1;
						dTemp1 = eTemp;
					}

					// D1 is the first sample whose X is at or after the start. D2 is the first
					// sample strictly after the end. This assumes X increases with the index.
					for (D1 = 0; D1 < m_Signal.Count; D1++)
					{
						if (dTemp1 > m_Signal[D1].X) continue;
						break;
					}
					for (D2 = D1; D2 < m_Signal.Count; D2++)
					{
						if (dTemp2 >= m_Signal[D2].X) continue;
						break;
					}

					F1 = D1;
					F2 = D2;
					// m_Signal was already added at the top, so the list now holds it twice. Since
					// D2 never exceeds Count, the trim below keeps only indices from the first
					// copy.
					NewData.AddRange(m_Signal);
				}


				else
				{
					//m_SignalX
					dTemp1 = _PT1.X;
					dTemp2 = _PT2.X;
					if (dTemp1 > dTemp2)     //min ore on definie le debut et la fin
					{
						double eTemp = dTemp2;
						dTemp2 = dTemp1;
						dTemp1 = eTemp;
					}

					for (D1 = 0; D1 < this.m_SignalX.Count; D1++)
					{
						if (dTemp1 > m_SignalX[D1].Y) continue;
						break;
					}
					for (D2 = D1; D2 < this.m_SignalX.Count; D2++)
					{
						if (dTemp2 >= m_SignalX[D2].Y) continue;
						break;
					}

					F1 = D1;
					F2 = D2;
					// In non-SIGNAL modes, the window uses the Y of m_SignalX as the X value,
					// paired by index with m_Signal's Y. Both lists must have the same length.
					for (int I = 0; I < this.m_SignalX.Count; I++)
					{
						NewData.Add(new PointF(m_SignalX[I].Y, this.m_Signal[I].Y));
					}

				}

				// The end is removed first so that F1 and F2 stay valid indices. Removing the
				// start first would shift F2. An empty window leaves tempData empty, and the
				// maximum then falls back to the level of the window line.
				NewData.RemoveRange(F2, NewData.Count - F2);
				NewData.RemoveRange(0,  F1);

				int Count = NewData.Count;
				double[] tempData = new double[Count];
				for (int i = 0; i < Count; i++)
				{
					tempData[i] = NewData[i].Y;
				}

				double temp1 = Count > 0 ? tempData[Count - 1] : 0;

				double  delta = _PT2.X - _PT1.X;
				if (_PT1.X > _PT2.X) delta = _PT1.X - _PT2.X;
				float tMax = Count > 0 ? (float)Analyse.MAX(tempData) : _PT2.Y;
				_PT3 = new PointF(GetPtX(Zoom,_rec.Width / 2, Mode), tMax);
				_PT4 = new PointF(GetPtX(Zoom, _rec.Width / 2, Mode), GetPtY(Zoom, _rec.Height / 2));

			}

			if (click)
			{
				switch (_select)
				{
					case 0:
						{
							_PT1 = new PointF(SaveSelect[0].X + X, SaveSelect[0].Y + Y);
							_PT2 = new PointF(SaveSelect[1].X + X, SaveSelect[1].Y + Y);

							break;
						}
					case 1:
						{
							_PT1 = new PointF(X, Y);

							break;
						}
					case 2:
						{
							_PT2 = new PointF(X, Y);

							break;
						}
					case 3:
						{
							_PT3 = new PointF(X, Y);

							break;
						}
					case 4:
						{
							// Dragging handle 4 (the offset) also moves handle 3 by its stored
							// offset, so the amplitude b = |PT3.Y - PT4.Y| stays the same.
							_PT4 = new PointF(X, Y);
							_PT3 = new PointF(SaveSelect[2].X + X, SaveSelect[2].Y + Y);

							break;
						}

				}
			}
			_PT1.Y = _PT2.Y;

			float XX1 = ConvertGetPtX(Zoom, _PT1.X, Mode);
			float XX2 = ConvertGetPtX(Zoom, _PT2.X, Mode);
			float XX3 = ConvertGetPtX(Zoom, _PT3.X, Mode);
			float XX4 = ConvertGetPtX(Zoom, _PT4.X, Mode);

			float YY1 = ConvertGetPtY(_PT1.Y);
			float YY2 = ConvertGetPtY(_PT2.Y);
			float YY3 = ConvertGetPtY(_PT3.Y);
			float YY4 = ConvertGetPtY(_PT4.Y);


			System.Drawing.PointF PT1 = new PointF(XX1, YY2);
			System.Drawing.PointF PT2 = new PointF(XX2, YY2);
			System.Drawing.PointF PT3 = new PointF(XX3, YY3);
			System.Drawing.PointF PT4 = new PointF(XX4, YY4);

			int Epaisseur = this._Epaisseur;

			Pen _Pen = new Pen(System.Drawing.Color.SeaGreen, Epaisseur);
			_Pen.DashStyle = DashStyle.Solid;

			AdjustableArrowCap LocalCap = new AdjustableArrowCap(Epaisseur * 5, Epaisseur * 5);

			_g.Clip = new Region(new System.Drawing.Rectangle(_GraphAxeY.Left, _GraphAxeY.G_Top, _GraphAxeY.Width, _GraphAxeY.Height));
			_Pen.CustomEndCap = LocalCap;
			_Pen.CustomStartCap = LocalCap;

			_g.DrawLine(_Pen, PT1.X, PT2.Y, PT2.X, PT2.Y);


			_g.DrawLine(_Pen, PT1.X, 30, PT1.X, _rec.Height - 10);
			_g.DrawLine(_Pen, PT2.X, 30, PT2.X, _rec.Height - 10);





			if (_select >= 0)
			{
				int DecStrLegende = 0;
				_Pen = new Pen(System.Drawing.Color.SeaGreen, 2);
				_Pen.DashStyle = DashStyle.DashDot;

				String StrLegende;
				System.Drawing.Font _FontLegende = new Font("Courrier New", 10, FontStyle.Bold);

				_g.FillRectangle(new SolidBrush(System.Drawing.Color.Aqua), PT1.X - 6, PT1.Y - 6, 12, 12);
				_g.FillRectangle(new SolidBrush(System.Drawing.Color.Aqua), PT2.X - 6, PT2.Y - 6, 12, 12);
				_g.FillRectangle(new SolidBrush(System.Drawing.Color.LawnGreen), PT3.X - 6, PT3.Y - 6, 12, 12);
				_g.FillRectangle(new SolidBrush(System.Drawing.Color.LawnGreen), PT4.X - 6, PT4.Y - 6, 12, 12);

				_g.DrawLine(_Pen, 30, YY3, _rec.Width, YY3);
				_g.DrawLine(_Pen, 30, YY4, _rec.Width, YY4);

				StrLegende = "b";
				DecStrLegende = (int)_g.MeasureString(StrLegende, _FontLegende).Width / 2;
				_g.DrawString(StrLegende, _FontLegende, new SolidBrush(this._Couleur), XX3 - DecStrLegende, YY3 + 4);

				StrLegende = "a";
				DecStrLegende = (int)_g.MeasureString(StrLegende, _FontLegende).Width / 2;
				_g.DrawString(StrLegende, _FontLegende, new SolidBrush(this._Couleur), XX4 - DecStrLegende, YY4 + 4);

				_FontLegende.Dispose();
			}

			float xMin = _PT1.X < _PT2.X?_PT1.X:_PT2.X;
			// Fit parameters: a = PT4's Y (offset), b = |PT3.Y - PT4.Y| (amplitude). T is the span
			// between PT1 and PT2 divided by 3.14, and the sine argument uses 2(t - xMin)/T. The
			// span between the two points is therefore one full period: a span of 2 s gives T ≈
			// 0.637, and the legend shows T × 3.14 = 2.
			_para1[0].Value = _PT4.Y;
			_para1[1].Value = Math.Abs(_PT3.Y - _PT4.Y);
			_para1[2].Value = Math.Abs(_PT2.X - _PT1.X)/3.14f;

			_Pen = new Pen(System.Drawing.Color.SeaGreen, Epaisseur);
			PointF TempFPrec = new PointF();
			PointF TempF = new PointF();
			int NbPt = 2000;
			// The curve is sampled at 2000 points across _MaxTemp, or across the X axis range in
			// XY mode, whatever the zoom is.
			float HorlogeT = _MaxTemp / NbPt;
			if (Mode == MODE.XY) HorlogeT = (this._GraphAxeX.Max - this._GraphAxeX.Min) / NbPt;
			TempFPrec = new PointF();
			TempF = new PointF();


			for (int i = 0; i < NbPt; i++)
			{
				YY1 = 0;

				float DeltaY = (float)((HorlogeT) * i);

				if (Mode == MODE.XY) DeltaY = (float)((HorlogeT) * i + this._GraphAxeX.Min);
				// Example: a = 1, b = 2, T = 0.637, and t = xMin + T·π/4 gives 1 + 2·sin(π/2) = 3.
				YY1 = (float)(_para1[0].Value + _para1[1].Value * Math.Sin(2 * (DeltaY - xMin) / _para1[2].Value));
				TempF.X = (float)(ConvertGetPtX(Zoom, DeltaY, Mode));
				TempF.Y = (float)(ConvertGetPtY( YY1));

				try
				{

					if (i == 0) TempFPrec = TempF;
					// Segments are drawn only while the pixel stays within the rectangle width and
					// a bounded positive height. This keeps GDI+ away from huge coordinates that
					// would otherwise raise errors. The empty catch also hides drawing failures.
					if ((Math.Abs(TempF.X) <= _rec.Width) && (Math.Abs(TempF.Y) <= 65535) && (TempF.Y > 0))
						_g.DrawLine(_Pen, TempFPrec, TempF);

				}
				catch { }
				TempFPrec = TempF;
			}



			string LocalLegend = "";

			LocalLegend = String.Format(" y = a + b * sin ( t / T)\n\n   a = {0}\n   b = {1}\n   T = {2}\n", Math.Round(_para1[0].Value, 5), Math.Round(_para1[1].Value, 5), Math.Round(_para1[2].Value * 3.14, 5));
			System.Drawing.Font _FontLegende1 = new Font("Courrier New", 10, FontStyle.Bold);
			int xDec = (int)_g.MeasureString(LocalLegend, _FontLegende1).Width / 2;
			_g.DrawString(LocalLegend, _FontLegende1, new SolidBrush(this._Couleur), (XX2 + XX1) / 2 - xDec, YY2);


			_Pen.Dispose();

		}

		/// <summary>
		/// Détecte si un point à  l'intérieur d'un sinus
		/// </summary>
		public bool SinusEstDedans(Graphics _g, Rectangle _rect, Outils._ZOOM Zoom, float _X, float _Y, MODE Mode)
		{
			float XX1, XX2, YY1, YY2;

			XX1 = ConvertGetPtX(Zoom, _PT1.X, Mode);
			XX2 = ConvertGetPtX(Zoom, _PT2.X, Mode);
			YY1 = ConvertGetPtY(_PT2.Y);
			YY2 = ConvertGetPtY( _PT2.Y);

			if (EstDedansFunc(XX1, XX2, YY1, YY2, _X, _Y)) return true;

			XX1 = ConvertGetPtX(Zoom, _PT3.X, Mode);
			XX2 = ConvertGetPtX(Zoom, _PT3.X, Mode);
			YY1 = ConvertGetPtY(_PT3.Y);
			YY2 = ConvertGetPtY(_PT3.Y);
			if (EstDedansFunc(XX1, XX2, YY1, YY2, _X, _Y)) return true;

			XX1 = ConvertGetPtX(Zoom, _PT4.X, Mode);
			XX2 = ConvertGetPtX(Zoom, _PT4.X, Mode);
			YY1 = ConvertGetPtY(_PT4.Y);
			YY2 = ConvertGetPtY(_PT4.Y);
			if (EstDedansFunc(XX1, XX2, YY1, YY2, _X, _Y)) return true;

			return false;

		}






		/// <summary>
		/// Affiche l'outil 
		/// </summary>
		/// <param name="_g">Graphic de l'outil</param>
		/// <param name="_rec">Rectangle de tracé</param>
		/// <param name="Zoom">permet de connaitre les zoom en X et Y</param>
		/// <param name="X">position en X de la souris</param>
		/// <param name="Y">position en Y de la sourie</param>
		/// <param name="click">vrai si l'outil est en cours de déplacement</param>
		/// <param name="Mode">permet de connaitre le mode (<see cref="MODE"/>)</param>
		public void SinusAmortiExpAffiche(Graphics _g, Rectangle _rec, Outils._ZOOM Zoom, float X, float Y, bool click, MODE Mode)
		{
			System.Collections.Generic.List<PointF> NewData = new List<PointF>();
			NewData.AddRange(m_Signal);

			if (FirstDraw)
			{
				double dTemp1, dTemp2;

				int D1 = 0, D2 = 0, F1 = 0;
				int F2 = m_Signal.Count;

				if (Mode == MODE.SIGNAL)

				{

					dTemp1 = _PT1.X;
					dTemp2 = _PT2.X;
					if (dTemp1 > dTemp2)     //min ore on definie le debut et la fin
					{
						double eTemp = dTemp2;
						dTemp2 = dTemp1;
						dTemp1 = eTemp;
					}

					for (D1 = 0; D1 < m_Signal.Count; D1++)
					{
						if (dTemp1 > m_Signal[D1].X) continue;
						break;
					}
					for (D2 = D1; D2 < m_Signal.Count; D2++)
					{
						if (dTemp2 >= m_Signal[D2].X) continue;
						break;
					}

					F1 = D1;
					F2 = D2;
					NewData.AddRange(m_Signal);

				}


				else
				{
					//m_SignalX
					dTemp1 = _PT1.X;
					dTemp2 = _PT2.X;
					if (dTemp1 > dTemp2)     //min ore on definie le debut et la fin
					{
						double eTemp = dTemp2;
						dTemp2 = dTemp1;
						dTemp1 = eTemp;
					}

					for (D1 = 0; D1 < this.m_SignalX.Count; D1++)
					{
						if (dTemp1 > m_SignalX[D1].Y) continue;
						break;
					}
					for (D2 = D1; D2 < this.m_SignalX.Count; D2++)
					{
						if (dTemp2 >= m_SignalX[D2].Y) continue;
						break;
					}

					F1 = D1;
					F2 = D2;
					for (int I = 0; I < this.m_SignalX.Count; I++)
					{
						NewData.Add(new PointF(m_SignalX[I].Y, this.m_Signal[I].Y));
					}

				}

				NewData.RemoveRange(F2, NewData.Count - F2);
				NewData.RemoveRange(0, F1);

				int Count = NewData.Count;
				double[] tempData = new double[Count];
				for (int i = 0; i < Count; i++)
				{
					tempData[i] = NewData[i].Y;
				}

				// An empty window falls back to the level of the window line.
				double temp1 = Count > 0 ? tempData[Count - 1] : _PT2.Y;

				double temp2 = _PT2.X - _PT1.X;
				if (_PT1.X > _PT2.X) temp2 = _PT1.X - _PT2.X;
				float max = Count > 0 ? (float)Analyse.MAX(tempData) : _PT2.Y;
				_PT3 = new PointF(GetPtX(Zoom, _rec.Width / 2, Mode), max);
				// The initial guesses are: _PT4 a quarter of the window after PT1 (period handle),
				// _PT6 at PT1 with a Y of two thirds of the maximum (phase), _PT5 at the plot
				// centre (decay constant), and _PT7 at the last sample of the window (offset).
				_PT4 = new PointF((float)temp2 / 4 + _PT1.X, -Math.Abs(max - (float)temp1) / 2);
				_PT5 = new PointF(GetPtX(Zoom, _rec.Width / 2, Mode), GetPtY(Zoom,_rec.Height / 2));
				_PT6 = new PointF(_PT1.X, Math.Abs(max * 2 / 3));
				_PT7 = new PointF(_PT2.X, (float)temp1);

			}

			if (click)
			{
				switch (_select)
				{
					case 0:
						{
							_PT1 = new PointF(SaveSelect[0].X + X, SaveSelect[0].Y + Y);
							_PT2 = new PointF(SaveSelect[1].X + X, SaveSelect[1].Y + Y);
							// Moving the whole tool also carries the phase handle _PT6 along with
							// both ends. The other handles stay put.
							_PT6 = new PointF(SaveSelect[5].X + X, SaveSelect[5].Y + Y);
							break;
						}
					case 1:
						{
							_PT1 = new PointF(X, Y);

							break;
						}
					case 2:
						{
							_PT2 = new PointF(X, Y);

							break;
						}
					case 3:
						{
							_PT3 = new PointF(X, Y);

							break;
						}
					case 4:
						{
							_PT4 = new PointF(X, Y);

							break;
						}
					case 5:
						{
							_PT5 = new PointF(X, Y);

							break;
						}
					case 6:
						{
							_PT6 = new PointF(X, Y);

							break;
						}
					case 7:
						{
							_PT7 = new PointF(X, Y);

							break;
						}
				}
			}
			_PT1.Y = _PT2.Y;

			float XX1 = ConvertGetPtX(Zoom, _PT1.X, Mode);
			float XX2 = (float)ConvertGetPtX(Zoom, _PT2.X, Mode);
			float XX3 = (float)ConvertGetPtX(Zoom, _PT3.X, Mode);
			float XX4 = (float)ConvertGetPtX(Zoom, _PT4.X, Mode);
			float XX5 = (float)ConvertGetPtX(Zoom, _PT5.X, Mode);
			float XX6 = (float)ConvertGetPtX(Zoom, _PT6.X, Mode);
			float XX7 = (float)ConvertGetPtX(Zoom, _PT7.X, Mode);

			float YY1 = ConvertGetPtY(_PT1.Y);
			float YY2 = ConvertGetPtY( _PT2.Y);
			float YY3 = ConvertGetPtY( _PT3.Y);
			float YY4 = ConvertGetPtY( _PT4.Y);
			float YY5 = ConvertGetPtY( _PT5.Y);
			float YY6 = ConvertGetPtY( _PT6.Y);
			float YY7 = ConvertGetPtY(_PT7.Y);

			System.Drawing.PointF PT1 = new PointF(XX1, YY2);
			System.Drawing.PointF PT2 = new PointF(XX2, YY2);
			System.Drawing.PointF PT3 = new PointF(XX3, YY3);
			System.Drawing.PointF PT4 = new PointF(XX4, YY4);
			System.Drawing.PointF PT5 = new PointF(XX5, YY5);
			System.Drawing.PointF PT6 = new PointF(XX6, YY6);
			System.Drawing.PointF PT7 = new PointF(XX7, YY7);

			int Epaisseur = this._Epaisseur;

			Pen _Pen = new Pen(System.Drawing.Color.SeaGreen, Epaisseur);
			_Pen.DashStyle = DashStyle.Solid;

			AdjustableArrowCap LocalCap = new AdjustableArrowCap(Epaisseur * 5, Epaisseur * 5);
			_g.Clip = new Region(new System.Drawing.Rectangle(_GraphAxeY.Left, _GraphAxeY.G_Top, _GraphAxeY.Width, _GraphAxeY.Height));

			_Pen.CustomEndCap = LocalCap;
			_Pen.CustomStartCap = LocalCap;


			_g.DrawLine(_Pen, PT1.X, PT2.Y, PT2.X, PT2.Y);

			_g.DrawLine(_Pen, PT1.X, 30, PT1.X, _rec.Height - 10);
			_g.DrawLine(_Pen, PT2.X, 30, PT2.X, _rec.Height - 10);
			if (_select >= 0)
			{
				int DecStrLegende = 0;
				_Pen = new Pen(System.Drawing.Color.SeaGreen, 2);
				_Pen.DashStyle = DashStyle.DashDot;

				System.Drawing.Font _FontLegende = new Font("Courrier New", 10, FontStyle.Bold);
				String StrLegende;

				_g.FillRectangle(new SolidBrush(System.Drawing.Color.Aqua), PT1.X - 6, PT1.Y - 6, 12, 12);
				_g.FillRectangle(new SolidBrush(System.Drawing.Color.Aqua), PT2.X - 6, PT2.Y - 6, 12, 12);
				_g.FillRectangle(new SolidBrush(System.Drawing.Color.LawnGreen), PT3.X - 6, PT3.Y - 6, 12, 12);
				_g.FillRectangle(new SolidBrush(System.Drawing.Color.LawnGreen), PT4.X - 6, PT4.Y - 6, 12, 12);
				_g.FillRectangle(new SolidBrush(System.Drawing.Color.LawnGreen), PT5.X - 6, PT5.Y - 6, 12, 12);
				_g.FillRectangle(new SolidBrush(System.Drawing.Color.LawnGreen), PT6.X - 6, PT6.Y - 6, 12, 12);
				_g.FillRectangle(new SolidBrush(System.Drawing.Color.LawnGreen), PT7.X - 6, PT7.Y - 6, 12, 12);

				_g.DrawLine(_Pen, PT4.X, PT4.Y, PT1.X, PT4.Y);

				_g.DrawLine(_Pen, PT4.X, 30, PT4.X, _rec.Height - 10);
				_g.DrawLine(_Pen, PT5.X, 30, PT5.X, _rec.Height - 10);
				_g.DrawLine(_Pen, PT6.X, 30, PT6.X, _rec.Height - 10);

				_g.DrawLine(_Pen, 30, PT3.Y, _rec.Width, PT3.Y);
				_g.DrawLine(_Pen, 30, PT7.Y, _rec.Width, PT7.Y);

				StrLegende = "T";
				DecStrLegende = (int)_g.MeasureString(StrLegende, _FontLegende).Width / 2;

				if (XX1 < XX2) _g.DrawString(StrLegende, _FontLegende, new SolidBrush(this._Couleur), (XX4 + XX1) / 2 - DecStrLegende, YY4);
				else _g.DrawString(StrLegende, _FontLegende, new SolidBrush(this._Couleur), (XX4 + XX2) / 2 - DecStrLegende, YY4);

				StrLegende = "b";
				DecStrLegende = (int)_g.MeasureString(StrLegende, _FontLegende).Width / 2;
				_g.DrawString(StrLegende, _FontLegende, new SolidBrush(this._Couleur), XX3 - DecStrLegende, YY3 + 4);

				StrLegende = "Phi";
				DecStrLegende = (int)_g.MeasureString(StrLegende, _FontLegende).Width / 2;
				_g.DrawString(StrLegende, _FontLegende, new SolidBrush(this._Couleur), XX6 - DecStrLegende, YY6 + 4);

				StrLegende = "Tau";
				DecStrLegende = (int)_g.MeasureString(StrLegende, _FontLegende).Width / 2;
				_g.DrawString(StrLegende, _FontLegende, new SolidBrush(this._Couleur), XX5 - DecStrLegende, YY5 + 4);

				StrLegende = "a";
				DecStrLegende = (int)_g.MeasureString(StrLegende, _FontLegende).Width / 2;
				_g.DrawString(StrLegende, _FontLegende, new SolidBrush(this._Couleur), XX7 - DecStrLegende, YY7 + 4);

				_FontLegende.Dispose();
			}

			float xMin = _PT1.X < _PT2.X?_PT1.X:_PT2.X;
			// Parameters read from the handles: a = PT7's Y, b = PT3's Y, T = |PT4 - left end| /
			// 3.14, Phi = (PT6.X - PT4.X) / T in radians, and Tau = PT5.X - left end. Both
			// branches of the Phi ternary are the same.
			if (click && _select >= 0) _ParaSaisis = false;
			if (!_ParaSaisis)
			{
			_para1[0].Value = _PT7.Y;
			_para1[1].Value = _PT3.Y;
			_para1[2].Value = (_PT1.X < _PT2.X ? Math.Abs(_PT4.X - _PT1.X) : Math.Abs(_PT4.X - _PT2.X)) / 3.14f;
			_para1[3].Value = (_PT1.X < _PT2.X ? _PT6.X - _PT4.X : _PT6.X - _PT4.X) / _para1[2].Value;
			_para1[4].Value = (_PT1.X < _PT2.X ? _PT5.X - _PT1.X : _PT5.X - _PT2.X);
			}

			_Pen = new Pen(System.Drawing.Color.SeaGreen, Epaisseur);
			PointF TempFPrec = new PointF();
			PointF TempF = new PointF();
			int NbPt = 2000;
			float HorlogeT = _MaxTemp / NbPt;
			if (Mode == MODE.XY) HorlogeT = (this._GraphAxeX.Max - this._GraphAxeX.Min) / NbPt;
			// Three curves are drawn. Pass 0 is the damped cosine. Passes 1 and 2 are the upper
			// and lower envelopes a ± b·e^(-t/Tau). A Tau of zero gives infinite values, which the
			// range test then skips.
			for (int j = 0; j < 3; j++)
			{
				TempFPrec = new PointF();
				TempF = new PointF();


				for (int i = 0; i < NbPt; i++)
				{
					YY1 = 0;

					float DeltaY = (float)((HorlogeT) * i);
					if (Mode == MODE.XY) DeltaY = (float)((HorlogeT) * i + this._GraphAxeX.Min);
					if (j == 0) YY1 = (float)(_para1[0].Value + _para1[1].Value * Math.Cos(2 * (DeltaY - xMin) / _para1[2].Value + _para1[3].Value) * Math.Exp(-DeltaY / _para1[4].Value));
					else if (j == 1)
					{
						YY1 = (float)(_para1[0].Value + _para1[1].Value * Math.Exp(-DeltaY / _para1[4].Value));
					}
					else if (j == 2)
					{
						YY1 = (float)(_para1[0].Value - _para1[1].Value * Math.Exp(-DeltaY / _para1[4].Value));
					}
					TempF.X = (float)(ConvertGetPtX(Zoom, DeltaY, Mode));
					TempF.Y = (float)(ConvertGetPtY( YY1));

					try
					{

						if (i == 0) TempFPrec = TempF;
						if ((Math.Abs(TempF.X) <= _rec.Width) && (Math.Abs(TempF.Y) <= 65535) && (TempF.Y > 0))
							_g.DrawLine(_Pen, TempFPrec, TempF);

					}
					catch { }
					TempFPrec = TempF;
				}
			}

			
			// Phi is shown as a fraction of PI, computed with 3.14, for example " PI / 2". T is
			// shown as the stored value, not multiplied back by 3.14 as the sine legend does.
			string LocalLegend = String.Format(" y = a + b * cos ( t / T + Phi) * e^(-t/Tau)\n\n   a = {0}\n   b = {1}\n   T = {2}\n   Phi = {3}\n   Tau = {4}", 
							Math.Round(_para1[0].Value, 5), Math.Round(_para1[1].Value, 5), Math.Round(_para1[2].Value, 5), Outils.GetFraction(_para1[3].Value, true, false), Math.Round(_para1[4].Value, 5));
			System.Drawing.Font _FontLegende1 = new Font("Courrier New", 10, FontStyle.Bold);
			int xDec = (int)_g.MeasureString(LocalLegend, _FontLegende1).Width / 2;
			_g.DrawString(LocalLegend, _FontLegende1, new SolidBrush(this._Couleur), (XX2 + XX1) / 2 - xDec, YY2);


			_Pen.Dispose();

		}



		/// <summary>
		/// Détecte si un point à  l'intérieur d'un sinus amorti exp
		/// </summary>
		public bool SinusAmortiExpEstDedans(Graphics _g, Rectangle _rect, Outils._ZOOM Zoom, float _X, float _Y, MODE Mode)
		{
			float XX1, XX2, YY1, YY2;


			XX1 = ConvertGetPtX(Zoom, _PT1.X, Mode);
			XX2 = ConvertGetPtX(Zoom, _PT2.X, Mode);
			YY1 = ConvertGetPtY(_PT2.Y);
			YY2 = ConvertGetPtY(_PT2.Y);


			if (EstDedansFunc(XX1, XX2, YY1, YY2, _X, _Y)) return true;

			//sinus amorti exp
			XX1 = ConvertGetPtX(Zoom, _PT3.X, Mode);
			XX2 = ConvertGetPtX(Zoom, _PT3.X, Mode);
			YY1 = ConvertGetPtY( _PT3.Y);
			YY2 = ConvertGetPtY( _PT3.Y);

			if (EstDedansFunc(XX1, XX2, YY1, YY2, _X, _Y)) return true;

			XX1 = ConvertGetPtX(Zoom, _PT4.X, Mode);
			XX2 = ConvertGetPtX(Zoom, _PT4.X, Mode);
			YY1 = ConvertGetPtY(_PT4.Y);
			YY2 = ConvertGetPtY(_PT4.Y);

			if (EstDedansFunc(XX1, XX2, YY1, YY2, _X, _Y)) return true;

			XX1 = ConvertGetPtX(Zoom, _PT5.X, Mode);
			XX2 = ConvertGetPtX(Zoom, _PT5.X, Mode);
			YY1 = ConvertGetPtY(_PT5.Y);
			YY2 = ConvertGetPtY(_PT5.Y);
			if (EstDedansFunc(XX1, XX2, YY1, YY2, _X, _Y)) return true;

			XX1 = ConvertGetPtX(Zoom, _PT6.X, Mode);
			XX2 = ConvertGetPtX(Zoom, _PT6.X, Mode);
			YY1 = ConvertGetPtY(_PT6.Y);
			YY2 = ConvertGetPtY(_PT6.Y);
			if (EstDedansFunc(XX1, XX2, YY1, YY2, _X, _Y)) return true;

			XX1 = ConvertGetPtX(Zoom, _PT7.X, Mode);
			XX2 = ConvertGetPtX(Zoom, _PT7.X, Mode);
			YY1 = ConvertGetPtY(_PT7.Y);
			YY2 = ConvertGetPtY(_PT7.Y);
			if (EstDedansFunc(XX1, XX2, YY1, YY2, _X, _Y)) return true;





			return false;

		}

		/// <summary>
		/// Affiche l'outil 
		/// </summary>
		/// <param name="_g">Graphic de l'outil</param>
		/// <param name="_rec">Rectangle de tracé</param>
		/// <param name="Zoom">permet de connaitre les zoom en X et Y</param>
		/// <param name="X">position en X de la souris</param>
		/// <param name="Y">position en Y de la sourie</param>
		/// <param name="click">vrai si l'outil est en cours de déplacement</param>
		/// <param name="Mode">permet de connaitre le mode (<see cref="MODE"/>)</param>
		public void SinusAmortiLinAffiche(Graphics _g, Rectangle _rec, Outils._ZOOM Zoom, float X, float Y, bool click, MODE Mode)
		{

			System.Collections.Generic.List<PointF> NewData = new List<PointF>();
			NewData.AddRange(m_Signal);

			if (FirstDraw)
			{
				double dTemp1, dTemp2;

				int D1 = 0, D2 = 0, F1 = 0;
				int F2 = m_Signal.Count;

				if (Mode == MODE.SIGNAL)

				{

					dTemp1 = _PT1.X;
					dTemp2 = _PT2.X;
					if (dTemp1 > dTemp2)     //min ore on definie le debut et la fin
					{
						double eTemp = dTemp2;
						dTemp2 = dTemp1;
						dTemp1 = eTemp;
					}

					for (D1 = 0; D1 < m_Signal.Count; D1++)
					{
						if (dTemp1 > m_Signal[D1].X) continue;
						break;
					}
					for (D2 = D1; D2 < m_Signal.Count; D2++)
					{
						if (dTemp2 >= m_Signal[D2].X) continue;
						break;
					}

					F1 = D1;
					F2 = D2;

					NewData.AddRange(m_Signal);
				}


				else
				{
					//m_SignalX
					dTemp1 = _PT1.X;
					dTemp2 = _PT2.X;
					if (dTemp1 > dTemp2)     //min ore on definie le debut et la fin
					{
						double eTemp = dTemp2;
						dTemp2 = dTemp1;
						dTemp1 = eTemp;
					}

					for (D1 = 0; D1 < this.m_SignalX.Count; D1++)
					{
						if (dTemp1 > m_SignalX[D1].Y) continue;
						break;
					}
					for (D2 = D1; D2 < this.m_SignalX.Count; D2++)
					{
						if (dTemp2 >= m_SignalX[D2].Y) continue;
						break;
					}

					F1 = D1;
					F2 = D2;
					for (int I = 0; I < this.m_SignalX.Count; I++)
					{
						NewData.Add(new PointF(m_SignalX[I].Y, this.m_Signal[I].Y));
					}

				}

				NewData.RemoveRange(F2, NewData.Count - F2);
				NewData.RemoveRange(0, F1);

				int Count = NewData.Count;
				double[] tempData = new double[Count];
				for (int i = 0; i < Count; i++)
				{
					tempData[i] = NewData[i].Y;
				}

				// An empty window falls back to the level of the window line.
				float temp1 = Count > 0 ? (float)tempData[Count - 1] : _PT2.Y;
				float temp2 = _PT1.X < _PT2.X ? _PT2.X - _PT1.X : _PT1.X - _PT2.X;
				float max = Count > 0 ? (float)Analyse.MAX(tempData) : _PT2.Y;
				// P3 starts at the left end with the maximum Y, and P7 starts at the right end. P3
				// to P7 defines the linear amplitude envelope C·t + D.
				_PT3 = _PT1.X < _PT2.X ? new PointF(_PT1.X, max) : new PointF(_PT2.X, max);
				_PT4 = new PointF(temp2 / 4 + _PT1.X, -Math.Abs(max - temp1) / 2);
				_PT6 = new PointF(_PT1.X, Math.Abs(max * 2 / 3));
				_PT5 = new PointF(_PT2.X, temp1);
				_PT7 = new PointF(_PT2.X, Math.Abs(max - temp1) / 3);

			}

			if (click)
			{
				switch (_select)
				{
					case 0:
						{
							_PT1 = new PointF(SaveSelect[0].X + X, SaveSelect[0].Y + Y);
							_PT2 = new PointF(SaveSelect[1].X + X, SaveSelect[1].Y + Y);
							_PT6 = new PointF(SaveSelect[5].X + X, SaveSelect[5].Y + Y);
							break;
						}
					case 1:
						{
							_PT1 = new PointF(X, Y);

							break;
						}
					case 2:
						{
							_PT2 = new PointF(X, Y);

							break;
						}
					case 3:
						{
							_PT3 = new PointF(X, Y);

							break;
						}
					case 4:
						{
							_PT4 = new PointF(X, Y);

							break;
						}
					case 5:
						{
							_PT5 = new PointF(X, Y);

							break;
						}
					case 6:
						{
							_PT6 = new PointF(X, Y);

							break;
						}
					case 7:
						{
							_PT7 = new PointF(X, Y);
							break;
						}
				}
			}
			_PT1.Y = _PT2.Y;

			float XX1 = ConvertGetPtX(Zoom, _PT1.X, Mode);
			float XX2 = ConvertGetPtX(Zoom, _PT2.X, Mode);
			float XX3 = ConvertGetPtX(Zoom, _PT3.X, Mode);
			float XX4 = ConvertGetPtX(Zoom, _PT4.X, Mode);
			float XX5 = ConvertGetPtX(Zoom, _PT5.X, Mode);
			float XX6 = ConvertGetPtX(Zoom, _PT6.X, Mode);
			float XX7 = ConvertGetPtX(Zoom, _PT7.X, Mode);

			float YY1 = ConvertGetPtY( _PT1.Y);
			float YY2 = ConvertGetPtY( _PT2.Y);
			float YY3 = ConvertGetPtY( _PT3.Y);
			float YY4 = ConvertGetPtY(_PT4.Y);
			float YY5 = ConvertGetPtY( _PT5.Y);
			float YY6 = ConvertGetPtY( _PT6.Y);
			float YY7 = ConvertGetPtY( _PT7.Y);

			System.Drawing.PointF PT1 = new PointF(XX1, YY2);
			System.Drawing.PointF PT2 = new PointF(XX2, YY2);
			System.Drawing.PointF PT3 = new PointF(XX3, YY3);
			System.Drawing.PointF PT4 = new PointF(XX4, YY4);
			System.Drawing.PointF PT5 = new PointF(XX5, YY5);
			System.Drawing.PointF PT6 = new PointF(XX6, YY6);
			System.Drawing.PointF PT7 = new PointF(XX7, YY7);

			int Epaisseur = this._Epaisseur;

			Pen _Pen = new Pen(System.Drawing.Color.SeaGreen, Epaisseur);
			_Pen.DashStyle = DashStyle.Solid;

			AdjustableArrowCap LocalCap = new AdjustableArrowCap(Epaisseur * 5, Epaisseur * 5);
			_g.Clip = new Region(new System.Drawing.Rectangle(_GraphAxeY.Left, _GraphAxeY.G_Top, _GraphAxeY.Width, _GraphAxeY.Height));

			_Pen.CustomEndCap = LocalCap;
			_Pen.CustomStartCap = LocalCap;


			_g.DrawLine(_Pen, PT1.X, PT2.Y, PT2.X, PT2.Y);

			_g.DrawLine(_Pen, PT1.X, 30, PT1.X, _rec.Height - 10);
			_g.DrawLine(_Pen, PT2.X, 30, PT2.X, _rec.Height - 10);

			if (_select >= 0)
			{
				int DecStrLegende = 0;
				_Pen = new Pen(System.Drawing.Color.SeaGreen, 2);
				_Pen.DashStyle = DashStyle.DashDot;

				String StrLegende;
				System.Drawing.Font _FontLegende = new Font("Courrier New", 10, FontStyle.Bold);


				_g.FillRectangle(new SolidBrush(System.Drawing.Color.Aqua), PT1.X - 6, PT1.Y - 6, 12, 12);
				_g.FillRectangle(new SolidBrush(System.Drawing.Color.Aqua), PT2.X - 6, PT2.Y - 6, 12, 12);
				_g.FillRectangle(new SolidBrush(System.Drawing.Color.LawnGreen), PT3.X - 6, PT3.Y - 6, 12, 12);
				_g.FillRectangle(new SolidBrush(System.Drawing.Color.LawnGreen), PT4.X - 6, PT4.Y - 6, 12, 12);
				_g.FillRectangle(new SolidBrush(System.Drawing.Color.LawnGreen), PT5.X - 6, PT5.Y - 6, 12, 12);
				_g.FillRectangle(new SolidBrush(System.Drawing.Color.LawnGreen), PT6.X - 6, PT6.Y - 6, 12, 12);
				_g.FillRectangle(new SolidBrush(System.Drawing.Color.LawnGreen), PT7.X - 6, PT7.Y - 6, 12, 12);

				_g.DrawLine(_Pen, PT4.X, PT4.Y, PT1.X, PT4.Y);

				_g.DrawLine(_Pen, PT4.X, 30, PT4.X, _rec.Height - 10);
				_g.DrawLine(_Pen, PT3.X, 30, PT3.X, _rec.Height - 10);
				_g.DrawLine(_Pen, PT6.X, 30, PT6.X, _rec.Height - 10);

				_g.DrawLine(_Pen, 30, PT5.Y, _rec.Width, PT5.Y);
				_g.DrawLine(_Pen, 30, PT3.Y, _rec.Width, PT3.Y);

				_Pen.CustomEndCap = LocalCap;
				_Pen.CustomStartCap = LocalCap;


				_g.DrawLine(_Pen, PT3, PT7);

				StrLegende = "T";
				DecStrLegende = (int)_g.MeasureString(StrLegende, _FontLegende).Width / 2;

				if (XX1 < XX2) _g.DrawString(StrLegende, _FontLegende, new SolidBrush(this._Couleur), (XX4 + XX1) / 2 - DecStrLegende, YY4);
				else _g.DrawString(StrLegende, _FontLegende, new SolidBrush(this._Couleur), (XX4 + XX2) / 2 - DecStrLegende, YY4);



				StrLegende = "Phi";
				DecStrLegende = (int)_g.MeasureString(StrLegende, _FontLegende).Width / 2;
				_g.DrawString(StrLegende, _FontLegende, new SolidBrush(this._Couleur), XX6 - DecStrLegende, YY6 + 4);


				StrLegende = "a";
				DecStrLegende = (int)_g.MeasureString(StrLegende, _FontLegende).Width / 2;
				_g.DrawString(StrLegende, _FontLegende, new SolidBrush(this._Couleur), XX5 - DecStrLegende, YY5 + 4);

				StrLegende = "P1";
				DecStrLegende = (int)_g.MeasureString(StrLegende, _FontLegende).Width / 2;
				_g.DrawString(StrLegende, _FontLegende, new SolidBrush(this._Couleur), XX3 - DecStrLegende, YY3 + 4);

				StrLegende = "P2";
				DecStrLegende = (int)_g.MeasureString(StrLegende, _FontLegende).Width / 2;
				_g.DrawString(StrLegende, _FontLegende, new SolidBrush(this._Couleur), XX7 - DecStrLegende, YY7 + 4);


				_FontLegende.Dispose();
			}

			float xMin = _PT1.X < _PT2.X?_PT1.X:_PT2.X;
			if (click && _select >= 0) _ParaSaisis = false;
			if (!_ParaSaisis)
			{
			_para1[0].Value = _PT5.Y;
			// T uses the same quarter-window handle rule as the exponential fit. Here Phi is the
			// raw X distance from the left end to PT6. C and D are the slope and intercept of the
			// P3 to P7 line. P3 and P7 at the same X divide by zero.
			_para1[1].Value = (_PT1.X < _PT2.X ? Math.Abs(_PT4.X - _PT1.X) : Math.Abs(_PT4.X - _PT2.X)) / 3.14f;
			_para1[2].Value = (_PT1.X < _PT2.X ? _PT6.X - _PT1.X : _PT6.X - _PT2.X);
			_para1[3].Value = (_PT3.Y - _PT7.Y) / (_PT3.X - _PT7.X);
			_para1[4].Value = _PT3.Y - _para1[3].Value * _PT3.X;
			}


			_Pen = new Pen(System.Drawing.Color.SeaGreen, Epaisseur);
			PointF TempFPrec = new PointF();
			PointF TempF = new PointF();

			int NbPt = 2000;
			float HorlogeT = _MaxTemp / NbPt;
			if (Mode == MODE.XY) HorlogeT = (this._GraphAxeX.Max - this._GraphAxeX.Min) / NbPt;

			bool Doney1 = false;
			float y3 = 0, val1 = 0, val2=0;
			for (int j = 0; j < 3; j++)
			{
				TempFPrec = new PointF();
				TempF = new PointF();


				for (int i = 0; i < NbPt; i++)
				{
					YY1 = 0;

					float DeltaY = (float)((HorlogeT) * i);
					if (Mode == MODE.XY) DeltaY = (float)((HorlogeT) * i + this._GraphAxeX.Min);
					if (j == 0)
					{
						val1 = _para1[3].Value * DeltaY + _para1[4].Value;
						YY1 = (float)(_para1[0].Value + val1 * Math.Cos(2 * (DeltaY - xMin) / _para1[1].Value + _para1[2].Value));
						// Once the envelope drops below the offset and the curve comes within 1
						// data unit of it, the curve is held flat at the offset for the remaining
						// samples. Doney1 latches this state.
						if ((Doney1) || ((val1 < _para1[0].Value) && (Math.Abs(YY1 - _para1[0].Value) < 1)))
						{
							YY1 = _para1[0].Value;
							Doney1 = true;
						}
					}
					else if (j == 1)
					{
						YY1 = (float)(_para1[3].Value * DeltaY + _para1[4].Value);
						// y3 captures the envelope value just after P3, but it is not used in the
						// drawing.
						if ((DeltaY > _PT3.X) && (y3 == 0)) y3 = YY1;
					}
					else if (j == 2)
					{
						// Pass 2 mirrors the envelope: it runs from -|P3.Y - a| at P3's X to P7's
						// Y.
						float _y3 = -Math.Abs(_PT3.Y - _para1[0].Value);
						float newCoef = (_y3 - _PT7.Y) / (_PT3.X - _PT7.X);
						float newCoef2 = _y3 - newCoef * _PT3.X;
						YY1 = (float)(newCoef * DeltaY + newCoef2);
					}
					TempF.X = (float)(ConvertGetPtX(Zoom, DeltaY, Mode));
					TempF.Y = (float)(ConvertGetPtY( YY1));

					try
					{

						if (i == 0) TempFPrec = TempF;
						if ((Math.Abs(TempF.X) <= _rec.Width) && (Math.Abs(TempF.Y) <= 65535) && (TempF.Y > 0))
							_g.DrawLine(_Pen, TempFPrec, TempF);

					}
					catch { }
					TempFPrec = TempF;
				}
			}

			string LocalLegend = String.Format(" y = a + cos ( t / T + Phi) * (C * t + D)\n\n   a = {0}\n   T = {1}\n   Phi = {2}\n   C = {3}\n   D = {4}",
								Math.Round(_para1[0].Value, 5),
								Math.Round(_para1[1].Value, 5),
								Math.Round(_para1[2].Value, 5),
								Math.Round(_para1[3].Value, 5),
								Math.Round(_para1[4].Value, 5));
			System.Drawing.Font _FontLegende1 = new Font("Courrier New", 10, FontStyle.Bold);
			int xDec = (int)_g.MeasureString(LocalLegend, _FontLegende1).Width / 2;

			_g.DrawString(LocalLegend, _FontLegende1, new SolidBrush(this._Couleur), (XX2 + XX1) / 2 - xDec, YY2);

			_Pen.Dispose();

		}

		/// <summary>
		/// Détecte si un point à  l'intérieur d'un sinus amorti lin
		/// </summary>
		public bool SinusAmortiLinEstDedans(Graphics _g, Rectangle _rect, Outils._ZOOM Zoom, float _X, float _Y, MODE Mode)
		{

			float XX1, XX2, YY1, YY2;


			XX1 = ConvertGetPtX(Zoom, _PT1.X, Mode);
			XX2 = ConvertGetPtX(Zoom, _PT2.X, Mode);
			YY1 = ConvertGetPtY( _PT2.Y);
			YY2 = ConvertGetPtY( _PT2.Y);

			if (EstDedansFunc(XX1, XX2, YY1, YY2, _X, _Y)) return true;

			XX1 = ConvertGetPtX(Zoom, _PT3.X, Mode);
			XX2 = ConvertGetPtX(Zoom, _PT3.X, Mode);
			YY1 = ConvertGetPtY( _PT3.Y);
			YY2 = ConvertGetPtY( _PT3.Y);
			if (EstDedansFunc(XX1, XX2, YY1, YY2, _X, _Y)) return true;

			XX1 = ConvertGetPtX(Zoom, _PT4.X, Mode);
			XX2 = ConvertGetPtX(Zoom, _PT4.X, Mode);
			YY1 = ConvertGetPtY( _PT4.Y);
			YY2 = ConvertGetPtY( _PT4.Y);

			if (EstDedansFunc(XX1, XX2, YY1, YY2, _X, _Y)) return true;

			XX1 = ConvertGetPtX(Zoom, _PT5.X, Mode);
			XX2 = ConvertGetPtX(Zoom, _PT5.X, Mode);
			YY1 = ConvertGetPtY(_PT5.Y);
			YY2 = ConvertGetPtY(_PT5.Y);
			if (EstDedansFunc(XX1, XX2, YY1, YY2, _X, _Y)) return true;

			XX1 = ConvertGetPtX(Zoom, _PT6.X, Mode);
			XX2 = ConvertGetPtX(Zoom, _PT6.X, Mode);
			YY1 = ConvertGetPtY(_PT6.Y);
			YY2 = ConvertGetPtY(_PT6.Y);
			if (EstDedansFunc(XX1, XX2, YY1, YY2, _X, _Y)) return true;

			XX1 = ConvertGetPtX(Zoom, _PT7.X, Mode);
			XX2 = ConvertGetPtX(Zoom, _PT7.X, Mode);
			YY1 = ConvertGetPtY( _PT7.Y);
			YY2 = ConvertGetPtY(_PT7.Y);
			if (EstDedansFunc(XX1, XX2, YY1, YY2, _X, _Y)) return true;

			XX1 = ConvertGetPtX(Zoom, _PT8.X, Mode);
			XX2 = ConvertGetPtX(Zoom, _PT8.X, Mode);
			YY1 = ConvertGetPtY(_PT8.Y);
			YY2 = ConvertGetPtY(_PT8.Y);
			if (EstDedansFunc(XX1, XX2, YY1, YY2, _X, _Y)) return true;


			return false;

		}

		/// <summary>
		/// Affiche l'outil 
		/// </summary>
		/// <param name="_g">Graphic de l'outil</param>
		/// <param name="_rec">Rectangle de tracé</param>
		/// <param name="Zoom">permet de connaitre les zoom en X et Y</param>
		/// <param name="X">position en X de la souris</param>
		/// <param name="Y">position en Y de la sourie</param>
		/// <param name="click">vrai si l'outil est en cours de déplacement</param>
		/// <param name="Mode">permet de connaitre le mode (<see cref="MODE"/>)</param>
		public void DBlTangAffiche(Graphics _g, Rectangle _rec, Outils._ZOOM Zoom, float X, float Y, bool click, MODE Mode)
		{
			PointF PTTemp;
			if (FirstDraw)
			{
				// The first drawing places the second tangent (P4 to P6) below the first (P1 to
				// P2), lowered by a fifth of P1's Y. P3 and P5 are the midpoints of the two
				// tangents, joined by the drawn bisector.
				this._PT4.Y = this._PT1.Y - this._PT1.Y / 5;
				this._PT6.Y = this._PT2.Y - this._PT1.Y / 5;
				this._PT4.X = this._PT1.X;
				this._PT6.X = this._PT2.X;
				this._PT3 = new PointF((this._PT1.X + this._PT2.X) / 2, (this._PT1.Y + this._PT2.Y) / 2);
				this._PT5 = new PointF((this._PT4.X + this._PT6.X) / 2, (this._PT4.Y + this._PT6.Y) / 2);
			}

			if (click)
			{
				switch (_select)
				{
					case 0:
						{
							_PT1 = new PointF(SaveSelect[0].X + X, SaveSelect[0].Y + Y);
							_PT2 = new PointF(SaveSelect[1].X + X, SaveSelect[1].Y + Y);
							_PT3 = new PointF(SaveSelect[2].X + X, SaveSelect[2].Y + Y);
							_PT4 = new PointF(SaveSelect[3].X + X, SaveSelect[3].Y + Y);
							_PT5 = new PointF(SaveSelect[4].X + X, SaveSelect[4].Y + Y);
							_PT6 = new PointF(SaveSelect[5].X + X, SaveSelect[5].Y + Y);

							break;
						}
					// Moving one end of a tangent shifts the matching end of the other tangent by
					// the same amount, then the midpoints are recomputed, so the two tangents stay
					// parallel in offset.
					case 1:
						{
							PTTemp = new PointF(_PT1.X - X, _PT1.Y - Y);
							_PT1 = new PointF(X, Y);
							_PT4 = new PointF(_PT4.X - PTTemp.X, _PT4.Y - PTTemp.Y);
							_PT3 = new PointF((this._PT1.X + this._PT2.X) / 2, (this._PT1.Y + this._PT2.Y) / 2);
							_PT5 = new PointF((this._PT4.X + this._PT6.X) / 2, (this._PT4.Y + this._PT6.Y) / 2);


							break;
						}
					case 2:
						{
							PTTemp = new PointF(_PT2.X - X, _PT2.Y - Y);
							_PT2 = new PointF(X, Y);
							_PT6 = new PointF(_PT6.X - PTTemp.X, _PT6.Y - PTTemp.Y);
							_PT3 = new PointF((this._PT1.X + this._PT2.X) / 2, (this._PT1.Y + this._PT2.Y) / 2);
							_PT5 = new PointF((this._PT4.X + this._PT6.X) / 2, (this._PT4.Y + this._PT6.Y) / 2);
							break;
						}
					// Dragging midpoint P3 translates the whole first tangent. P5 is not
					// recomputed here, so the bisector follows P3 alone.
					case 3:
						{
							PTTemp = new PointF(_PT3.X - X, _PT3.Y - Y);
							_PT3 = new PointF(X, Y);
							_PT1 = new PointF(_PT1.X - PTTemp.X, _PT1.Y - PTTemp.Y);
							_PT2 = new PointF(_PT2.X - PTTemp.X, _PT2.Y - PTTemp.Y);
							break;
						}
					case 4:
						{
							PTTemp = new PointF(_PT4.X - X, _PT4.Y - Y);
							_PT4 = new PointF(X, Y);
							_PT6 = new PointF(_PT6.X - PTTemp.X, _PT6.Y - PTTemp.Y);
							_PT5 = new PointF((this._PT4.X + this._PT6.X) / 2, (this._PT4.Y + this._PT6.Y) / 2);
							break;

						}
					case 5:
						{
							PTTemp = new PointF(_PT5.X - X, _PT5.Y - Y);
							_PT5 = new PointF(X, Y);
							_PT4 = new PointF(_PT4.X - PTTemp.X, _PT4.Y - PTTemp.Y);
							_PT6 = new PointF(_PT6.X - PTTemp.X, _PT6.Y - PTTemp.Y);
							break;

						}
					case 6:
						{
							PTTemp = new PointF(_PT6.X - X, _PT6.Y - Y);
							_PT6 = new PointF(X, Y);
							_PT4 = new PointF(_PT4.X - PTTemp.X, _PT4.Y - PTTemp.Y);
							_PT5 = new PointF((this._PT4.X + this._PT6.X) / 2, (this._PT4.Y + this._PT6.Y) / 2);
							break;
						}
				}
			}

			float XX1 = ConvertGetPtX(Zoom, _PT1.X, Mode);
			float XX2 = ConvertGetPtX(Zoom, _PT2.X, Mode);
			float XX3 = ConvertGetPtX(Zoom, _PT3.X, Mode);
			float XX4 = ConvertGetPtX(Zoom, _PT4.X, Mode);
			float XX5 = ConvertGetPtX(Zoom, _PT5.X, Mode);
			float XX6 = ConvertGetPtX(Zoom, _PT6.X, Mode);
			float YY1 = ConvertGetPtY(_PT1.Y);
			float YY2 = ConvertGetPtY( _PT2.Y);
			float YY3 = ConvertGetPtY(_PT3.Y);
			float YY4 = ConvertGetPtY( _PT4.Y);
			float YY5 = ConvertGetPtY(_PT5.Y);
			float YY6 = ConvertGetPtY( _PT6.Y);

			System.Drawing.PointF PT1 = new PointF(XX1, YY1);
			System.Drawing.PointF PT2 = new PointF(XX2, YY2);
			System.Drawing.PointF PT3 = new PointF(XX3, YY3);
			System.Drawing.PointF PT4 = new PointF(XX4, YY4);
			System.Drawing.PointF PT5 = new PointF(XX5, YY5);
			System.Drawing.PointF PT6 = new PointF(XX6, YY6);

			int Epaisseur = this._Epaisseur;

			Pen _Pen = new Pen(System.Drawing.Color.SeaGreen, Epaisseur);
			_Pen.DashStyle = DashStyle.Solid;

			AdjustableArrowCap LocalCap = new AdjustableArrowCap(Epaisseur * 5, Epaisseur * 5);

			_g.Clip = new Region(new System.Drawing.Rectangle(_GraphAxeY.Left, _GraphAxeY.G_Top, _GraphAxeY.Width, _GraphAxeY.Height));
			
			_g.DrawLine(_Pen, PT3.X, PT3.Y, PT5.X, PT5.Y);
			_g.DrawLine(_Pen, PT1.X, PT1.Y, PT2.X, PT2.Y);
			_g.DrawLine(_Pen, PT4.X, PT4.Y, PT6.X, PT6.Y);

			if (_select >= 0)
			{
				_g.FillRectangle(new SolidBrush(System.Drawing.Color.Aqua), PT1.X - 4, PT1.Y - 4, 8, 8);
			}
			if (_select >= 0)
			{


				_g.FillRectangle(new SolidBrush(System.Drawing.Color.Aqua), PT2.X - 4, PT2.Y - 4, 8, 8);
			}
			if (_select >= 0)
			{


				_g.FillRectangle(new SolidBrush(System.Drawing.Color.Aqua), PT3.X - 4, PT3.Y - 4, 8, 8);
			}
			if (_select >= 0)
			{


				_g.FillRectangle(new SolidBrush(System.Drawing.Color.Aqua), PT4.X - 4, PT4.Y - 4, 8, 8);
			}
			if (_select >= 0)
			{


				_g.FillRectangle(new SolidBrush(System.Drawing.Color.Aqua), PT5.X - 4, PT5.Y - 4, 8, 8);
			}
			if (_select >= 0)
			{


				_g.FillRectangle(new SolidBrush(System.Drawing.Color.Aqua), PT6.X - 4, PT6.Y - 4, 8, 8);
			}

			// The construction line runs through the midpoints of P1–P4 and P2–P6. It is extended
			// from t = 0 to 10 × _MaxTemp so it crosses the whole plot. The left-hand midpoint and
			// the right-hand midpoint at the same X divide by zero.
			float y1 = (this._PT1.Y + this._PT4.Y) / 2;
			float y2 = (this._PT2.Y + this._PT6.Y) / 2;
			float x1 = (this._PT1.X + this._PT4.X) / 2;
			float x2 = (this._PT2.X + this._PT6.X) / 2;

			float diffX = x1 - x2;
			float a = (y1 - y2) / diffX;
			float b = y2 - a * x2;

			_Pen = new Pen(System.Drawing.Color.Green, 2);
			_Pen.DashStyle = DashStyle.Dash;

			PointF PT1Temp = new PointF();
			PointF PT2Temp = new PointF();

			YY1 = (float)(a * 0 + b);

			PT1Temp.X = ConvertGetPtX(Zoom, 0, Mode);
			PT1Temp.Y = ConvertGetPtY( YY1);

			float temp1 = _MaxTemp*10;
			YY1 = (float)(a * temp1 + b);

			PT2Temp.X = ConvertGetPtX(Zoom, temp1, Mode);
			PT2Temp.Y = ConvertGetPtY( YY1);

			_g.DrawLine(_Pen, PT1Temp, PT2Temp);



			_Pen.Dispose();
		}
		/// <summary>
		/// Détecte si un point à  l'intérieur du double tangentielle
		/// </summary>
		public bool DBlTangEstDedans(Graphics _g, Rectangle _rect, Outils._ZOOM Zoom, float _X, float _Y, MODE Mode)
		{
			float XX1 = ConvertGetPtX(Zoom, _PT1.X, Mode);
			float XX2 = ConvertGetPtX(Zoom, _PT2.X, Mode);
			float YY1 = ConvertGetPtY( _PT1.Y);
			float YY2 = ConvertGetPtY(_PT2.Y);
			if( EstDedansFunc(XX1 , XX2, YY1, YY2 ,_X , _Y ))
				return true;
			
			 XX1 = ConvertGetPtX(Zoom, _PT4.X,Mode);
			 XX2 =  ConvertGetPtX(Zoom, _PT6.X ,Mode);
			 YY1 = ConvertGetPtY( _PT4.Y);
			 YY2 = ConvertGetPtY( _PT6.Y);
			if( EstDedansFunc(XX1 , XX2, YY1, YY2 ,_X , _Y ))
				return true;

			XX1 = ConvertGetPtX(Zoom, _PT3.X, Mode);
			 XX2 =  ConvertGetPtX(Zoom, _PT5.X, Mode);
			YY1 =  ConvertGetPtY(_PT3.Y);
			YY2 =  ConvertGetPtY( _PT5.Y);

			return EstDedansFunc(XX1 , XX2, YY1, YY2 ,_X , _Y );
		}

		/// <summary>
		/// Affiche l'outil 
		/// </summary>
		/// <param name="_g">Graphic de l'outil</param>
		/// <param name="_rec">Rectangle de tracé</param>
		/// <param name="Zoom">permet de connaitre les zoom en X et Y</param>
		/// <param name="X">position en X de la souris</param>
		/// <param name="Y">position en Y de la sourie</param>
		/// <param name="click">vrai si l'outil est en cours de déplacement</param>
		/// <param name="Mode">permet de connaitre le mode (<see cref="MODE"/>)</param>
		/// <param name="TypeReg">type de régression à tracer</param>
		public void RegressionAffiche(Graphics _g, Rectangle _rec, Outils._ZOOM Zoom, float X, float Y, bool click, MODE Mode, byte TypeReg)
		{
			float XX1, XX2, YY1, YY2;
			if (click)
			{
				switch (_select)
				{
					case 0:
						{
							_PT1 = new PointF(SaveSelect[0].X + X, SaveSelect[0].Y + Y);
							_PT2 = new PointF(SaveSelect[1].X + X, SaveSelect[1].Y + Y);
							break;
						}
					case 1:
						{
							_PT1 = new PointF(X, Y);
							break;
						}
					case 2:
						{
							_PT2 = new PointF(X, Y);
							break;
						}
				}
			}
			// The regression window is horizontal. Only the two X values matter; they select the
			// samples to fit.
			_PT1.Y = _PT2.Y ;


			XX1 = ConvertGetPtX(Zoom, _PT1.X, Mode);
			XX2 = ConvertGetPtX(Zoom, _PT2.X, Mode);
			YY1 = ConvertGetPtY(_PT1.Y);
			YY2 = ConvertGetPtY(_PT2.Y);

			System.Drawing.PointF PT1 = new PointF(XX1, YY2);
			System.Drawing.PointF PT2 = new PointF(XX2, YY2);

			int Epaisseur = this._Epaisseur;

			Pen _Pen = new Pen(System.Drawing.Color.SeaGreen, Epaisseur);
			_Pen.DashStyle = DashStyle.Solid;

			AdjustableArrowCap LocalCap = new AdjustableArrowCap(Epaisseur * 5, Epaisseur * 5);

			_g.Clip = new Region(new System.Drawing.Rectangle(_GraphAxeY.Left, _GraphAxeY.G_Top, _GraphAxeY.Width, _GraphAxeY.Height));
			_Pen.CustomEndCap = LocalCap;
			_Pen.CustomStartCap = LocalCap;


			_g.DrawLine(_Pen, PT1.X, PT2.Y, PT2.X, PT2.Y);

			if (_select >= 0)
			{
				_g.FillRectangle(new SolidBrush(System.Drawing.Color.Aqua), PT1.X - 4, PT1.Y - 4, 8, 8);
			}

			if (_select >= 0)
			{
				_g.FillRectangle(new SolidBrush(System.Drawing.Color.Aqua), PT2.X - 4, PT2.Y - 4, 8, 8);
			}				

			_g.DrawLine(_Pen, PT1.X, 30, PT1.X, _rec.Height - 10);
			_g.DrawLine(_Pen, PT2.X, 30, PT2.X, _rec.Height - 10);

			// TypeReg 0 to 2 give polynomial orders 1 to 3. 3 and 4 are the two exponential forms.
			// 5 has no caller in Affiche.
			switch (TypeReg)
			{

				case 0: RegressionPolynome(_g, _rec, Zoom, Mode, 1, XX1, XX2, YY1, YY2);
					break;
				case 1: RegressionPolynome(_g, _rec, Zoom, Mode, 2, XX1, XX2, YY1, YY2);

					break;
				case 2: RegressionPolynome(_g, _rec, Zoom, Mode, 3, XX1, XX2, YY1, YY2);
					break;
				case 3: RegressionExponentielle1(_g, _rec, Zoom, Mode, 0, XX1, XX2, YY1, YY2);
					break;
				case 4: RegressionExponentielle2(_g, _rec, Zoom, Mode, 0, XX1, XX2, YY1, YY2);
					break;
				case 5: RegressionSinusAmorti(_g, _rec, Zoom, Mode, 0, XX1, XX2, YY1, YY2);
					break;

			}


			_Pen.Dispose();

		}
		public bool RegressionEstDedans(Graphics _g, Rectangle _rect, Outils._ZOOM Zoom, float _X, float _Y, MODE Mode)
		{
			float XX1 = ConvertGetPtX(Zoom, _PT1.X, Mode);
			float XX2 = ConvertGetPtX(Zoom, _PT2.X, Mode);
			float YY1 = ConvertGetPtY(_PT2.Y);
			float YY2 = ConvertGetPtY(_PT2.Y);
			return EstDedansFunc(XX1, XX2, YY1, YY2, _X, _Y);
		}

		void RegressionFENETRAGE(ref System.Collections.Generic.List<PointF> NewPF, MODE Mode)
		{
			/*
			 * calcul equivalent de la fonction GetSelectPoint mais avec gestion du 3 signal
			 * **/

			double dTemp1, dTemp2;

			int D1 = 0, D2 = 0, F1 = 0;
			int F2 = m_Signal.Count;

			int Epaisseur = this._Epaisseur;

			float Comp = 0;

			// In SPECTRE mode sample X values are shifted down by 400 before comparing and
			// copying. The tool's X values must therefore use the same shifted scale.
			if (Mode == MODE.SPECTRE) Comp = 400;

			if (Mode == MODE.SIGNAL || Mode == MODE.SPECTRE)
			{

				dTemp1 = _PT1.X;
				dTemp2 = _PT2.X;
				if (dTemp1 > dTemp2)     //min ore on definie le debut et la fin
				{
					double eTemp = dTemp2;
					dTemp2 = dTemp1;
					dTemp1 = eTemp;
				}

				for (D1 = 0; D1 < m_Signal.Count; D1++)
				{
					if (dTemp1 > m_Signal[D1].X - Comp) continue;
					break;
				}

				for (D2 = D1; D2 < m_Signal.Count; D2++)
				{
					if (dTemp2 >= m_Signal[D2].X - Comp) continue;
					break;
				}

				F1 = D1;
				F2 = D2;
				// In SIGNAL and SPECTRE the window is contiguous by index: D1 is the first sample
				// at or after the start and D2 the first strictly after the end. In XY mode every
				// point whose X (the Y of m_SignalX) falls within the range is kept, in any order.
				if (Mode == MODE.SIGNAL) NewPF.AddRange(m_Signal);
				else
				{
					for (int i = 0; i < m_Signal.Count; i++)
					{
						NewPF.Add(new PointF(m_Signal[i].X - Comp, m_Signal[i].Y));
					}
				}
				// The tail is removed before the head so that F2 still refers to the original
				// indexing.
				NewPF.RemoveRange(F2, NewPF.Count - F2);
				NewPF.RemoveRange(0, F1);
			}
			else
			{
				//m_SignalX
				dTemp1 = _PT1.X;
				dTemp2 = _PT2.X;
				if (dTemp1 > dTemp2)     //min ore on definie le debut et la fin
				{
				   double eTemp = dTemp2;
				   dTemp2 = dTemp1;
				   dTemp1 = eTemp;
				}

				for(int Lp = 0 ; Lp < m_SignalX.Count ; Lp++)
				{
				   if (m_SignalX[Lp].Y < dTemp1) continue;
				   if (m_SignalX[Lp].Y > dTemp2) continue;

					NewPF.Add(new PointF(m_SignalX[Lp].Y, m_Signal[Lp].Y));
				}
			 
			}
		}
		void RegressionPolynome(Graphics _g, Rectangle _rec, Outils._ZOOM Zoom, MODE Mode, byte Ordre, float X1, float X2, float Y1, float Y2)
		{
			int Epaisseur = this._Epaisseur;

			int Lp = m_Signal.Count;
			float T2 = (this._MaxTemp);

			
			System.Collections.Generic.List<PointF> NewPF = new List<PointF>();
			RegressionFENETRAGE(ref NewPF, Mode);

			short Ordre1 = Ordre;
			int Count = NewPF.Count;

			double[] PTT = new double[Count];
			double[] PTTT = new double[Count];
			for (int i = 0; i < Count; i++)
			{
				PTT[i] = NewPF[i].X;
				PTTT[i] = NewPF[i].Y;
			}

			// poly is passed by ref, and the fit is expected to size it for the order. The code
			// below reads poly[0] up to poly[Ordre].
			double[] poly = new double[2];
			Analyse.regression_polynomiale(ref Ordre1, ref PTT, ref PTTT, ref poly);


			double ecarttype = Analyse.CalculEcartType(Ordre, ref PTT, ref PTTT, ref poly);

			AjusteGrandeur(ecarttype, this._GraphAxeY.strUnite);

			Pen _Pen = new Pen(System.Drawing.Color.SeaGreen, 3);
			PointF PT1 = new PointF();
			PointF PT2 = new PointF();

			int NbPt = 2000;
			float HorlogeT = T2 / NbPt;
			if (Mode == MODE.XY) HorlogeT = (this._GraphAxeX.Max - this._GraphAxeX.Min) / NbPt;
			for (int i = 0; i < NbPt; i++)
			{
				Y1 = 0;

				float dY = (float)(HorlogeT * i);
				if (Mode == MODE.XY) dY = (float)(HorlogeT * i + this._GraphAxeX.Min);
				// This evaluates Σ poly[k]·x^k from the highest order down, with poly[0] added
				// last. Example: order 1, poly = {2, 3}, and x = 4 gives 3·4 + 2 = 14.
				for (int j = 0; j < Ordre1; j++)
				{
					Y1 += (float)(poly[Ordre1 - j] * Math.Pow((double)dY, (double)(Ordre1 - j)));
				}

				Y1 += (float)poly[0];
				PT2.X = (float)(ConvertGetPtX(Zoom, dY, Mode));
				PT2.Y = (float)(ConvertGetPtY(Y1));

				if (i == 0) PT1 = PT2;
				// Segments are drawn only while the pixel lies within the rectangle width and
				// inside the rectangle height, above 0.
				if ((PT2.X <= _rec.Width) && (PT2.Y <= _rec.Height) && (PT2.Y > 0)) _g.DrawLine(_Pen, PT1, PT2);


				PT1 = PT2;
			}

			if (Ordre == 3)
			{
				this.strLegende =
					"Regression :\ny = ax^3 + bx^2 + c^x + d\n\n"
					+ "a = " + Math.Round(poly[3], 5).ToString() + "\n"
					+ "b = " + Math.Round(poly[2], 5).ToString() + "\n"
					+ "c = " + Math.Round(poly[1], 5).ToString() + "\n"
					+ "d = " + Math.Round(poly[0], 5).ToString();
			}
			else if (Ordre == 2)
			{
				this.strLegende =
					"Regression :\ny = a*x^2 + b*x + c\n\n"
					+ "a = " + Math.Round(poly[2], 5).ToString() + "\n"
					+ "b = " + Math.Round(poly[1], 5).ToString() + "\n"
					+ "c = " + Math.Round(poly[0], 5).ToString();
			}
			else if (Ordre == 1)
			{
				this.strLegende =
					"Regression :\ny = a*x + b\n\n"
					+ "a = " + Math.Round(poly[1], 5).ToString() + "\n"
					+ "b = " + Math.Round(poly[0], 5).ToString();
			}
			System.Drawing.Font _FontLegende = new Font("Courrier New", 10, FontStyle.Bold);
			int yDec = (int)_g.MeasureString(strLegende, _FontLegende).Width / 2;
			_g.DrawString(strLegende, _FontLegende, new SolidBrush(this._Couleur), (float)((X2 + X1) / 2) - yDec, Y2);

			_Pen.Dispose();
			_FontLegende.Dispose();
		}

		void RegressionExponentielle1(Graphics _g, Rectangle _rec, Outils._ZOOM Zoom, MODE Mode, byte Ordre, float X1, float X2, float Y1, float Y2)
		{
			int Epaisseur = this._Epaisseur;

			int Lp = m_Signal.Count;
			float T2 = (this._MaxTemp);

			
			System.Collections.Generic.List<PointF> NewPF = new List<PointF>();
			RegressionFENETRAGE(ref NewPF, Mode);

			short Ordre1 = Ordre;
			int Count = NewPF.Count;

			double[] PTT = new double[Count];
			double[] PTTT = new double[Count];
			for (int i = 0; i < Count; i++)
			{
				PTT[i] = NewPF[i].X;
				PTTT[i] = NewPF[i].Y;
			}

			double[] poly = new double[2];
			double axeX1 = Analyse.regression_exponentielle1(ref Ordre1, ref PTT, ref PTTT, ref poly);


			double ecarttype = Analyse.CalculEcartType(4, ref PTT, ref PTTT, ref poly);
			AjusteGrandeur(ecarttype, this._GraphAxeY.strUnite);

			Pen _Pen = new Pen(System.Drawing.Color.SeaGreen, Epaisseur);
			PointF PT1 = new PointF();
			PointF PT2 = new PointF();

			int NbPt = 2000;
			float HorlogeT = T2 / NbPt;
			if (Mode == MODE.XY) HorlogeT = (this._GraphAxeX.Max - this._GraphAxeX.Min) / NbPt;
			for (int i = 0; i < NbPt; i++)
			{
				Y1 = 0;

				float dY = (float)(HorlogeT * i);
				if (Mode == MODE.XY) dY = (float)(HorlogeT * i + this._GraphAxeX.Min);
				// For expo type 1, samples before axeX1 are drawn at the constant poly[3], and the
				// exponential starts only after it. In this case the legend takes its values from
				// poly[3..5] rather than poly[0..2].
				if ((_Type_Expo == 1) && dY < axeX1)
				{
					Y1 = (float)poly[3];

				}
				else
				{
					Y1 = (float)(poly[2] + poly[0] * Math.Exp(dY * poly[1]));

				}

				PT2.X = (float)(ConvertGetPtX(Zoom, dY, Mode));
				PT2.Y = (float)(ConvertGetPtY( Y1));

				try
				{
				if (i == 0) PT1 = PT2;
				if ((PT2.X <= _rec.Width) && (PT2.Y <= _rec.Height) && (PT2.Y > 0))
					_g.DrawLine(_Pen, PT1, PT2);
				
				}catch{}
				PT1 = PT2;


			}


			this.strLegende =
					"Regression :\ny = Offset + a * e^( - t / b)\n";
			if (_Type_Expo == 0)
			{
				this.strLegende +=
					"\n"
					+ "a = " + Math.Round(poly[0], 5).ToString() + "\n"
					+ "b = " + Math.Round(-1 / poly[1], 5).ToString() + "\n"
					+ "Offset = " + Math.Round(poly[2], 5).ToString();
			}
			else
			{
				this.strLegende +=
					"\n\n"

				  + "a = " + Math.Round(poly[3], 5).ToString() + "\n"
				  + "b = " + Math.Round(-1 / poly[4], 5).ToString() + "\n"
				  + "Offset = " + Math.Round(poly[5], 5).ToString();
			}
			System.Drawing.Font _FontLegende = new Font("Courrier New", 10, FontStyle.Bold);
			int yDec = (int)_g.MeasureString(strLegende, _FontLegende).Width / 2;
			_g.DrawString(strLegende, _FontLegende, new SolidBrush(this._Couleur), (float)((X2 + X1) / 2) - yDec, Y2);

			_Pen.Dispose();
			_FontLegende.Dispose();
		}
		void RegressionExponentielle2(Graphics _g, Rectangle _rec, Outils._ZOOM Zoom, MODE Mode, byte Ordre, float X1, float X2, float Y1, float Y2)
		{
			int Epaisseur = this._Epaisseur;

			int Lp = m_Signal.Count;
			float T2 = (this._MaxTemp);


			System.Collections.Generic.List<PointF> NewPF = new List<PointF>();
			RegressionFENETRAGE(ref NewPF, Mode);
			

			short Ordre1 = Ordre;
			int Count = NewPF.Count;

			double[] PTT = new double[Count];
			double[] PTTT = new double[Count];
			for (int i = 0; i < Count; i++)
			{
				PTT[i] = NewPF[i].X;
				PTTT[i] = NewPF[i].Y;
			}

			double[] poly = new double[2];
			double axeX1 = Analyse.regression_exponentielle2(ref Ordre1, ref PTT, ref PTTT, ref poly);

			
			double ecarttype = Analyse.CalculEcartType(5, ref PTT, ref PTTT, ref poly);
			AjusteGrandeur(ecarttype, this._GraphAxeY.strUnite);

			Pen _Pen = new Pen(System.Drawing.Color.SeaGreen, Epaisseur);
			PointF PT1 = new PointF();
			PointF PT2 = new PointF();

			int NbPt = 2000;
			float HorlogeT = T2 / NbPt;
			if (Mode == MODE.XY) HorlogeT = (this._GraphAxeX.Max - this._GraphAxeX.Min) / NbPt;
			for (int i = 0; i < NbPt; i++)
			{
				Y1 = 0;

				float dY = (float)(HorlogeT * i);
				if (Mode == MODE.XY) dY = (float)(HorlogeT * i + this._GraphAxeX.Min);
				// This is a rising exponential that starts at axeX1: Offset + a(1 - e^{(t -
				// axeX1)·rate}).
				Y1 = (float)(poly[2] + poly[0] * (1 - Math.Exp((dY - axeX1) * poly[1])));

				PT2.X = (float)(ConvertGetPtX(Zoom, dY, Mode));
				PT2.Y = (float)(ConvertGetPtY( Y1));

				try
				{
					if (i == 0) PT1 = PT2;
					if ((Math.Abs(PT2.X) <= _rec.Width) && (Math.Abs(PT2.Y) <= 65535) && (PT2.Y > 0))
						_g.DrawLine(_Pen, PT1, PT2);
				}
				catch { }
				PT1 = PT2;
			}


			this.strLegende =
					"Regression :\n"
					+ "y = Offset + a *( 1 - e^( - t / b) )\n"
					+ "\n"
				+ "a = " + Math.Round(poly[0], 5).ToString() + "\n"
				+ "b = " + Math.Round(-1 / poly[1], 5).ToString() + "\n"
				+ "Offset = " + Math.Round(poly[2], 5).ToString();
			System.Drawing.Font _FontLegende = new Font("Courrier New", 10, FontStyle.Bold);
			int yDec = (int)_g.MeasureString(strLegende, _FontLegende).Width / 2;
			_g.DrawString(strLegende, _FontLegende, new SolidBrush(this._Couleur), (float)((X2 + X1) / 2) - yDec, Y2);

			_Pen.Dispose();
			_FontLegende.Dispose();
		}

		void RegressionSinusAmorti(Graphics _g, Rectangle _rec, Outils._ZOOM Zoom, MODE Mode, byte Ordre, float X1, float X2, float Y1, float Y2)
		{
			int Epaisseur = this._Epaisseur;

			int Lp = m_Signal.Count;
			float T2 = (this._MaxTemp);

			
			System.Collections.Generic.List<PointF> NewPF = new List<PointF>();
			RegressionFENETRAGE(ref NewPF, Mode);

			int Count = NewPF.Count;
			double[] PTT = new double[Count];
			double[] PTTT = new double[Count];
			for (int i = 0; i < Count; i++)
			{
				PTT[i] = NewPF[i].X;
				PTTT[i] = NewPF[i].Y;
			}

			double[] poly = new double[3];
			poly[0] = Analyse.MAX(PTTT);
			poly[1] = Analyse.MIN(PTTT);
			poly[2] = Analyse.AXE(PTTT);

			Pen _Pen = new Pen(System.Drawing.Color.SeaGreen, Epaisseur);
			PointF PT1 = new PointF();
			PointF PT2 = new PointF();

			int NbPt = 2000;
			float HorlogeT = T2 / NbPt;
			if (Mode == MODE.XY) HorlogeT = (this._GraphAxeX.Max - this._GraphAxeX.Min) / NbPt;
			for (int i = 0; i < NbPt; i++)
			{
				Y1 = 0;

				float dY = (float)(HorlogeT * i);
				if (Mode == MODE.XY) dY = (float)(HorlogeT * i + this._GraphAxeX.Min);
				// The drawn curve uses the stored _para1 values, not the MAX, MIN and AXE results
				// just computed into poly. The legend text is whatever strLegende already holds.
				Y1 = (float)(_para1[0].Value + _para1[1].Value * Math.Cos(360 * dY / _para1[2].Value + _para1[3].Value) * Math.Exp(- dY / _para1[4].Value));
				PT2.X = (float)(ConvertGetPtX(Zoom, dY, Mode));
				PT2.Y = (float)(ConvertGetPtY( Y1));

				try
				{
				if (i == 0) PT1 = PT2;
				if ((Math.Abs(PT2.X) <= _rec.Width) && (Math.Abs(PT2.Y) <= 65535) && (PT2.Y > 0))

					_g.DrawLine(_Pen, PT1, PT2);
				}catch{}
				PT1 = PT2;


			}

			System.Drawing.Font _FontLegende = new Font("Courrier New", 10, FontStyle.Bold);
			int yDec = (int)_g.MeasureString(strLegende, _FontLegende).Width / 2;

			_g.DrawString(strLegende, _FontLegende, new SolidBrush(this._Couleur), (float)((X2 + X1) / 2) - yDec, Y2);
			_Pen.Dispose();
			_FontLegende.Dispose();
		}


	}
}
