/*
 * Keeps a table of measured signals in the list Signal, split into zones by serial number.
 * Hardware channels sit from the interface's base channel upward, virtual signals below that base,
 * manual entries from ZMEMO (4000) and saved copies from SAVE (5000). Sensors are described by the
 * CapteurDB15 table and found there by RECO and GAMME. CopyCapteurData builds an entry from a
 * matching row and inserts it at the position chosen by Add, AddManuel or the remove methods. The
 * counters and the zone start indexes _FirstAdresseVirtuelle and _FirstAdresseSauvegardes are
 * shared state that every add and remove must keep in step with the list, so that normal sensors
 * stay before virtual signals and virtual signals before saves. UpdateFormule turns formula text
 * that names signals in braces into var1..varN and hands it to a FormuleParser.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using VisuControls;

namespace AlvaVio
{
    /// <summary>
    /// Signal table plus sensor database; the class and every nested struct carry [Serializable] so
    /// the whole table can go through runtime serialization together.
    /// </summary>
    [Serializable]
    public class ClBD
    {
        /// <summary>
        /// Number of saved entries; used to build the SAVE + n serial numbers and to find the range
        /// RemoveAllSave cuts off the end of the list.
        /// </summary>
        private short _NbreSauvegardes = 0;
        /// <summary>
        /// Number of virtual entries; raised by AddVirtuelle and lowered by RemoveAt and
        /// RemoveSerial.
        /// </summary>
        private short _NbreVirtuels = 0;
        /// <summary>
        /// Raised only by the field-based AddManuel and used there to give each manual entry its
        /// own ZMEMO + n serial; reset by RemoveAllManuel and Clear.
        /// </summary>
        private short _NbreManuel = 0;
        /// <summary>
        /// Number of hardware sensor entries; raised by Add when a new entry is created, but not
        /// when an existing channel is replaced.
        /// </summary>
        private short _NbreNormal = 0;
        /// <summary>
        /// m_Rapide and m_Lent are recomputed from scratch by CompteCapteurs after each add or
        /// remove.
        /// </summary>
        private short m_Rapide = 0;
        private short m_Lent = 0;

        /// <summary>
        /// Serial numbers for GTI2 channels. The code compares these values as ranges (EA0..EA7 =
        /// 228-239, YD0..YD3 = 240-243, Y0..Y3 = 244-247), so their order matters.
        /// </summary>
        public enum eVoiesGTI2 : int
        {
            VIRT = 100,
            SPECTRO = 253,
            PPP = 254,
            SAVE = 5000,

            EA0 = 228,
            EA1 = 229,
            EA2 = 230,
            EA3 = 231,
            EAD0 = 232,
            EAD1 = 233,
            EAD2 = 234,
            EAD3 = 235,

            EA4 = 236,
            EA5 = 237,
            EA6 = 238,
            EA7 = 239,
            YD0 = 240,
            YD1 = 241,
            YD2 = 242,
            YD3 = 243,

            Y0 = 244,
            Y1 = 245,
            Y2 = 246,
            Y3 = 247,
        }
        /// <summary>
        /// Serial numbers used for both OrphyLAB and MORPHY: EA0..EA7 = 232-239, UAD = 240-243, IAD
        /// = 244-247, EF = 248-251; VIRT, SPECTRO, PPP and SAVE match the GTI2 enum.
        /// </summary>
        public enum eVoiesLAB : int
        {
            VIRT = 100,
            SPECTRO = 253,
            PPP = 254,
            SAVE = 5000,

            EA0 = 232,
            EA1 = 233,
            EA2 = 234,
            EA3 = 235,
            EA4 = 236,
            EA5 = 237,
            EA6 = 238,
            EA7 = 239,
            UAD1 = 240,
            UAD2 = 241,
            UAD3 = 242,
            UAD4 = 243,
            IAD1 = 244,
            IAD2 = 245,
            IAD3 = 246,
            IAD4 = 247,
            EF0 = 248,
            EF1 = 249,
            EF2 = 250,
            EF3 = 251,
        }


        /// <summary>
        /// Serial numbers used when the interface is neither GTI2, OrphyLAB nor MORPHY: three
        /// blocks of twelve channels (210-221, 222-233, 234-245), plus ZMEMO at 4000, which marks
        /// manual entries.
        /// </summary>
        public enum eEcaptoo : int
        {
            VIRT = 100,
            SPECTRO = 253,
            PPP = 254,
            ZMEMO = 4000,
            SAVE = 5000,
            EA0_1 = 210,
            EA0_2 = 211,
            EA0_3 = 212,
            EA0_4 = 213,
            EA0_5 = 214,
            EA0_6 = 215,
            EA0_7 = 216,
            EA0_8 = 217,
            EA0_9 = 218,
            EA0_10 = 219,
            EA0_11 = 220,
            EA0_12 = 221,
            EA1_1 = 222,
            EA1_2 = 223,
            EA1_3 = 224,
            EA1_4 = 225,
            EA1_5 = 226,
            EA1_6 = 227,
            EA1_7 = 228,
            EA1_8 = 229,
            EA1_9 = 230,
            EA1_10 = 231,
            EA1_11 = 232,
            EA1_12 = 233,
            EF0_1 = 234,
            EF0_2 = 235,
            EF0_3 = 236,
            EF0_4 = 237,
            EF0_5 = 238,
            EF0_6 = 239,
            EF0_7 = 240,
            EF0_8 = 241,
            EF0_9 = 242,
            EF0_10 = 243,
            EF0_11 = 244,
            EF0_12 = 245,
        }
        /// <summary>
        /// Vrai si capteur Rapide GTI
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool IsRapide(short index)
        {
            // True when Numserie lies in 240..253 (from YD0 inclusive up to PPP exclusive), so
            // Y0..Y3 also count. For example, 244 gives true and 254 gives false. index is not
            // checked, so an index outside the list makes the List indexer throw.
            if (Signal[index].Numserie >= (short)eVoiesGTI2.YD0 && Signal[index].Numserie < (short)eVoiesGTI2.PPP)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Retourne Vrai si DB15 MORPHY
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool IsDB15(short index)
        {
            // Both bounds are eVoiesLAB.EA0, so this returns true only when Numserie equals 232.
            if (Signal[index].Numserie >= (short)eVoiesLAB.EA0 && Signal[index].Numserie <= (short)eVoiesLAB.EA0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Curve style kept as a byte in _SIGNAL_GRAPH.TypeRepereSignal through the TypeCourbe
        /// property.
        /// </summary>
        public enum eTypeGraphe
        {
            Trait = 0,
            TraitRond = 1,
            TraitCarre = 2,
            Croix = 3,
            Histogramme = 4,
            Spectre = 5,
        }

        public short LenSAVE => _NbreSauvegardes;

        public short IsPresent(string val)
        {
            // Linear scan from 0 to _NbSignauxTable inclusive, comparing the short name NomSignal.
            // It returns the first matching index or -1. It relies on _NbSignauxTable being
            // Signal.Count - 1; if the counter is ahead of the list, the indexer throws.
            for (short idt = 0; idt <= _NbSignauxTable; idt++)
            {
                if (Signal[idt].Info.NomSignal == val)
                {
                    return idt;
                }
            }

            return -1;
        }

        /// <summary>
        /// Teste si le capteur est déjà présent dans la base de donnée (il ne doit etre présent qu'une fois)
        /// </summary>
        /// <param name="TypeCapteur"></param>
        /// <param name="Gamme"></param>
        /// <returns></returns>
        public short IsPresent(short TypeCapteur, short Gamme)
        {
            // Returns the first entry whose RECO and GAMME both match, or -1; the Calibre is
            // ignored here.
            for (short idt = 0; idt <= _NbSignauxTable; idt++)
            {
                if (Signal[idt].Info.RECO == TypeCapteur && Signal[idt].Info.GAMME == Gamme)
                {
                    return (idt);
                }
            }

            return (-1);
        }

        /// <summary>
        /// Same scan, but an entry also needs the same Calibre. With two entries of equal RECO and
        /// GAMME and calibres 0 and 1, asking for 1 returns the second.
        /// </summary>
        public short IsPresent(short TypeCapteur, short Gamme, short Calibre)
        {
            for (short idt = 0; idt <= _NbSignauxTable; idt++)
            {
                if (Signal[idt].Info.RECO == TypeCapteur && Signal[idt].Info.GAMME == Gamme)
                {
                        if (Signal[idt].Info.Calibre == Calibre)
                    {
                        return (idt);
                    }
                }
            }

            return (-1);
        }

        /// <summary>
        /// Narrowest lookup: RECO, GAMME and Calibre must match, and the full display name
        /// NomSignalComplet must be equal as well.
        /// </summary>
        public short IsPresent(short TypeCapteur, short Gamme, short Calibre,string Nom)
        {
            for (short idt = 0; idt <= _NbSignauxTable; idt++)
            {
                if (Signal[idt].Info.RECO == TypeCapteur && Signal[idt].Info.GAMME == Gamme)
                {
                    if (Signal[idt].Info.Calibre == Calibre)
                    {
                        if (Signal[idt].Info.NomSignalComplet == Nom)
                        {
                            return (idt);
                        }
                    }
                }
            }

            return (-1);
        }

        /// <summary>
        /// Looks up by serial number. The int argument is compared to the short field, so values
        /// outside the short range never match.
        /// </summary>
        public short IsPresent(int Numserie)
        {
            for (short idt = 0; idt <= _NbSignauxTable; idt++)
            {
                if (Signal[idt].Numserie == Numserie)
                {
                    return (idt);
                }
            }

            return (-1);
        }
        public short IsPresentReco(int Reco)
        {
            // Matches on RECO alone and ignores GAMME, so with several ranges of one sensor type
            // it returns the lowest index.
            for (short idt = 0; idt <= _NbSignauxTable; idt++)
            {
                if (Signal[idt].Info.RECO == Reco)
                {
                    return (idt);
                }
            }

            return (-1);
        }

        /// <summary>
        /// Teste si le capteur est déjà présent
        /// </summary>
        /// <param name="Numserie"></param>
        /// <returns></returns>
        public bool IsPresentBool(int Numserie)
        {
            // Boolean form of IsPresent(int): the same scan up to _NbSignauxTable, returning true
            // at the first equal Numserie.
            for (short idt = 0; idt <= _NbSignauxTable; idt++)
            {
                if (Signal[idt].Numserie == Numserie)
                    return true;
            }

            return false;
        }

        public short IsPresent2(string val)
        {
            // Unlike IsPresent(string), this compares NomSignalComplet, the full display name.
            for (short i = 0; i <= _NbSignauxTable; i++)
            {
                if (Signal[i].Info.NomSignalComplet == val)
                    return i;
            }
            return -1;
        }


        public short LenVirtuel => _NbreVirtuels;

        /// <summary>
        /// Reports _NbSignauxManuel, which both AddManuel overloads raise. That field starts at -1
        /// and stays there until Clear or RemoveAllManuel sets it to 0.
        /// </summary>
        public short LenManuel => _NbSignauxManuel;

        public short LenNormal => _NbreNormal;

        public short LenLentGTI2
        {
            get => m_Lent;
        }

        public short LenRapideGTI2
        {
            get => m_Rapide;
        }

        // Initialisation de la base de donnée
        public void Initialise()
        {

        }

        /// <summary>
        /// Initialise une base de donnée
        /// </summary>
        /// <param name="value">Nombre de signaux</param>
        public void Initialise(int value)
        {

            // A count of zero or less leaves the list untouched. The counters and zone start
            // indexes are not changed here in any case.
            if (value > 0)
            {
                Signal.Clear();
                // One struct instance is reused. Add stores a copy of it, and new lists are
                // assigned before each Add, so every stored entry gets its own point lists while
                // sharing the name "Nom" and unit "Unité".
                _AFFICHE_SIGNAL_N element = new _AFFICHE_SIGNAL_N();
                element.Info.NomSignalComplet = "Nom";
                element.Info.Unite = "Unité";

                for (int count = 0; count < value; count++)
                {
                    element.m_InitTab = new List<PointF>();
                    element.m_ActuTab = new List<PointF>();
                    element.m_BreakTab = new List<PointF>();
                    element.TypeCourbe = eTypeGraphe.Croix;
                    element.Couleur = Color.Blue;
                    element.Formule = "";
                    element.Numserie = 0;

                    Signal.Add(element);
                }
            }
        }

        /// <summary>
        /// Met a jour la formule des signaux
        /// </summary>
        /// <param name="dest"></param>
        public void UpdateFormule(ref _AFFICHE_SIGNAL_N dest)
        {
            string strToFind;
            string s1;
            byte byRang;

            // An empty or null formula is normalised to "" and the method returns early, so
            // TabArg, NbArg and FuncMath keep whatever values they had.
            if (string.IsNullOrEmpty(dest.Parser.Formule))
            {
                dest.Parser.Formule = "";
                return;
            }

            s1 = dest.Parser.Formule;
            // HIST(x) is cut out of the working text. The number between "HIST(" and the next ")"
            // is parsed into HIST_VAL, and the whole call is replaced by 1. For example,
            // "{A}*HIST(2.5)" gives HIST_VAL 2.5 and "{A}*1". Text that is not a number makes
            // float.Parse throw FormatException.
            if (s1.Contains("HIST(") && s1.IndexOf(")", s1.IndexOf("HIST(")) >= 0)
            {
                int index = s1.IndexOf("HIST(");
                string ssr = s1.Substring(index, s1.Length - index);

                index = ssr.IndexOf(")");
                // 5 is the length of "HIST(", so the substring is just the argument text.
                ssr = ssr.Substring(5, index - 5);

                string val = ssr.Replace(".", ",");
                // Dots were turned into commas and the parse uses a comma separator, so "2.5" and
                // "2,5" both give 2.5 whatever the machine's culture.
                dest.Parser.HIST_VAL = float.Parse(val, System.Globalization.NumberStyles.Float, new System.Globalization.NumberFormatInfo { NumberDecimalSeparator = "," });
                ssr = "HIST(" + ssr + ")";
                s1 = s1.Replace(ssr, "1");
            }
            //on teste la formule
            byRang = (byte)0;
            // The {__TEMP} placeholder, when present, always takes rank 1 (var1), and its TabArg
            // slot is set to 0.
            strToFind = "{__TEMP}";
            // IndexOf returns -1 when the text is absent, so IndexOf + 1 > 0 simply means "found".
            if (s1.IndexOf(strToFind) + 1 > 0)
            {
                // on augmente le rang
                byRang = (byte)(byRang + 1);
                Array.Resize(ref dest.Parser.TabArg, byRang);
                dest.Parser.TabArg[byRang - 1] = 0;
                // on remplace la valeur dans la formule
                s1 = s1.Replace(strToFind, "var" + byRang.ToString());
            }

            // Every signal whose {full name} appears gets the next rank, and TabArg[rank-1] holds
            // its list index. Ranks follow list order, not their order in the formula. For
            // example, "{B}+{A}" with A at index 0 and B at 3 becomes "var2+var1", with TabArg =
            // [0, 3]. Replace swaps every occurrence, so repeated names share one variable.
            for (int idt = 0; idt < Signal.Count; idt++)
            {
                strToFind = "{" + Signal[idt].Info.NomSignalComplet + "}";
                if (s1.IndexOf(strToFind) + 1 > 0)
                {
                    // on augmente le rang
                    byRang = (byte)(byRang + 1);
                    Array.Resize(ref dest.Parser.TabArg, byRang);
                    // The signal index is stored as a byte, so only indexes 0-255 are kept as they
                    // are.
                    dest.Parser.TabArg[byRang - 1] = (byte)idt;
                    // on remplace la valeur dans la formule
                    s1 = s1.Replace(strToFind, "var" + byRang.ToString());
                }
            }

            // Two more slots are appended after the variables, filled with zero by Array.Resize.
            // With two variables, byRang becomes 4, and 4 is passed both to PrepareFormule and
            // into NbArg.
            byRang = (byte)(byRang + 2);
            Array.Resize(ref dest.Parser.TabArg, byRang);
            dest.Parser.FormuleParser = s1;

            // On recherche les variables a=?....
            FormuleParser Eval = new FormuleParser();
            dest.Parser.FuncMath = Eval;
            Eval.PrepareFormule(s1, byRang);
            dest.Parser.NbArg = byRang;
        }

        public void UpdateAllFormule()
        {
            // Indexing a List of structs yields a copy, so each entry is copied out, updated and
            // stored back at the same index.
            for (int idt = 0; idt < Signal.Count; idt++)
            {
                _AFFICHE_SIGNAL_N destination = Signal[idt];
                UpdateFormule(ref destination);
                Signal[idt] = destination;
            }
        }

        /// <summary>
        /// Recherche le nombre de capteur Rapide GTI
        /// </summary>
        public void CompteCapteurs()
        {
            // Counts are rebuilt from zero. Serials 228-239 (EA0 + 12) count as slow, and 240-253
            // (YD0 + 14) count as fast. For example, entries 228, 241 and 250 give m_Lent 1 and
            // m_Rapide 2. With _NbSignauxTable at -1 the loop does not run, and both counts are 0.
            m_Lent = 0;
            m_Rapide = 0;
            for (short idt = 0; idt <= _NbSignauxTable; idt++)
            {
                if (Signal[idt].Numserie >= (short)eVoiesGTI2.EA0 && Signal[idt].Numserie < (short)eVoiesGTI2.EA0 + 12)
                {
                    m_Lent++;
                }
                else if (Signal[idt].Numserie >= (short)eVoiesGTI2.YD0 && Signal[idt].Numserie < (short)eVoiesGTI2.YD0 + 14)
                {
                    m_Rapide++;
                }
            }
        }
        /// <summary>
        /// Fonction qui copie la totalité des champs dans la destination
        /// </summary>
        /// <param name="dest"></param>
        public void CopyTo(int index, ref _AFFICHE_SIGNAL_N dest)
        {
            // Sub-structs are assigned by value, but reference fields inside them, such as
            // FFT.Data, are shared with the source. Parser, m_BreakTab, _SaveEnable, _SaveNum,
            // _manuel and EcaptooCOM are not copied, so dest keeps its own values for them.
            dest.Numserie = Signal[index].Numserie;
            dest.GraphsAssocies = Signal[index].GraphsAssocies;
            dest.SignauxAssocies = Signal[index].SignauxAssocies;
            dest.MultimetreActu = Signal[index].MultimetreActu;
            dest.IsDB15 = Signal[index].IsDB15;
            dest.Volumetrie = Signal[index].Volumetrie;
            dest.TimeStep = Signal[index].TimeStep;
            dest.Info = Signal[index].Info;
            dest.Math = Signal[index].Math;

            dest.Graph = Signal[index].Graph;
            dest.Filtre = Signal[index].Filtre;
            dest.Virtuel = Signal[index].Virtuel;
            dest.Calibrage = Signal[index].Calibrage;
            dest.AxeVirtuel = Signal[index].AxeVirtuel;
            dest.FFT = Signal[index].FFT;

            dest.NbData = Signal[index].NbData;
            dest.NbMaxData = Signal[index].NbMaxData;
            dest.NbDipsoData = Signal[index].NbDipsoData;
            dest.QuantumTemp = Signal[index].QuantumTemp;

            // Point lists are rebuilt and filled with AddRange, so later edits on either side do
            // not affect the other. Each source list must be non-null, since List.AddRange throws
            // on null.
            dest.m_InitTab = new List<PointF>();
            dest.m_ActuTab = new List<PointF>();
            dest.m_TmpTab = new List<PointF>();
            // copie du tableau de data
            dest.m_InitTab.AddRange(Signal[index].m_InitTab);
            dest.m_ActuTab.AddRange(Signal[index].m_ActuTab);
            dest.m_TmpTab.AddRange(Signal[index].m_TmpTab);
        }

        /// <summary>
        /// Returns the lowest serial not yet used in a range: [100, 200) for "VIRT", otherwise [0,
        /// 1). For example, with VIRT serials 100 and 101 taken, it returns 102. On an empty table,
        /// or when no serial falls in the range, it returns the range start.
        /// </summary>
        public short ChercheNouveauCapteurType(string strType)
        {
            short prov;
            byte index;
            short Id;
            short TypeFirst = +0;
            short TypeLast = +1;
            string[] tabId = { "", "" };
            short nId = -1;

            if (strType == "VIRT")
            {
                TypeFirst = +100;
                TypeLast = +200;
            }

            prov = TypeFirst;

            if (_NbSignauxTable >= 0) // pas vide
            {
                // Serials in the range are collected as strings. The first Resize cuts the two
                // initial "" items down to one slot, which is then overwritten, so only real
                // serials remain.
                for (index = 0; (index <= _NbSignauxTable); index++)
                {
                    Id = Signal[index].Numserie;
                    if (Id >= TypeFirst && Id < TypeLast)
                    {
                        nId++;
                        Array.Resize(ref tabId, nId + 1);
                        tabId[nId] = Id.ToString();
                    }
                }

                if (nId >= 0) // le tableau contient des valeurs
                {
                    Array.Sort(tabId);

                    // Up to 81 candidates are tried from the range start. Each one found in the
                    // table moves prov on by one, and the first missing one is returned.
                    for (index = 0; (index <= 80); index++)
                    {
                        string compStr = prov.ToString();
                        if (Array.IndexOf(tabId, compStr) >= 0)
                        {
                            prov++;
                        }
                        else
                        {
                            return (prov);
                        }
                    }
                }
            }

            return (prov);
        }

        // Fontion qui copie les données communes aux capteurs et aux signaux virtuels
        public void CopyCapteurPrincipalData(ref _AFFICHE_SIGNAL_N dest, short prov)
        {
            // Fills dest from the database row CapteurDB15[prov], so prov must be a valid index
            // into that 255-item array. Entries built here are never saves, and Chute is always
            // set to true.
            dest._SaveEnable = false;
            dest._SaveNum = 0;
            dest.Info.Unite = CapteurDB15[prov].Unite1;
            dest.Info.Unite2 = CapteurDB15[prov].Unite2;
            dest.Info.Grandeur = CapteurDB15[prov].Designation;
            dest.Info.RECO = CapteurDB15[prov].RECO;
            dest.Info.GAMME = CapteurDB15[prov].GAMME;
            dest.Info.NomSignal = CapteurDB15[prov].Nom;
            dest.Info.Front = CapteurDB15[prov].Front;
            dest.Info.PleineEchelle = CapteurDB15[prov].PleineEchelle;
            dest.Info.Chute = true;
            dest.Info.Rythme = CapteurDB15[prov].Rythme;
            dest.Info.RADAR = CapteurDB15[prov].RADAR;

            // Null strings from the database row become "", so later string comparisons and the
            // formula check in UpdateFormule see empty text rather than null.
            if (string.IsNullOrEmpty(dest.Info.Unite))
                dest.Info.Unite = "";
            if (string.IsNullOrEmpty(dest.Info.Unite2))
                dest.Info.Unite2 = "";
            if (string.IsNullOrEmpty(dest.Info.Grandeur))
                dest.Info.Grandeur = "";
            if (string.IsNullOrEmpty(dest.Info.NomSignal))
                dest.Info.NomSignal = "";
            if (string.IsNullOrEmpty(dest.Parser.Formule))
                dest.Parser.Formule = "";

            // The linear filter depth is always set to 10 for a new sensor entry.
            dest.Filtre.numLineaire = 10;

            // CALIBRAGE FIN
            // Intitialisation des valeurs de calibrage E-manipTool = valeurs domaine "sauf" pour les Chutes / Cryo / Vm / thermoport
            dest.Math.AdjustGain = CapteurDB15[prov].GAIN;
            dest.Math.AdjustOffset = CapteurDB15[prov].OFFSET;
            dest.Math.LIMITE_BASSE = CapteurDB15[prov].LIMITE_BASSE;
            // The user calibration starts as the identity: gain 1 and offset 0.
            dest.Calibrage.fGain = 1.0f;
            dest.Calibrage.fOffset = 0.0f;

            // INITIALISATION SUIVANT LE DOMAINE "CALIBRES" DE L'EMANIPTOOL
            dest.Math.RESOL = CapteurDB15[prov].RESOL;
            dest.Math.CalibrePlus = CapteurDB15[prov].Maxi;
            dest.Math.CalibreMoins = CapteurDB15[prov].Mini;
            dest.Math.TensionMAX = CapteurDB15[prov].VMAX;
            dest.Math.TensionMIN = CapteurDB15[prov].VMIN;
            dest.Math.CalibrePlus2 = CapteurDB15[prov].Maxi2;
            dest.Math.CalibreMoins2 = CapteurDB15[prov].Mini2;
            dest.Math.TensionMAX2 = CapteurDB15[prov].VMAX2;
            dest.Math.TensionMIN2 = CapteurDB15[prov].VMIN2;
            // A second calibre is present when either tension of the second range is non-zero. For
            // example, VMAX2 5 with VMIN2 0 gives true.
            dest.Math.DblCalibre = ((CapteurDB15[prov].VMAX2 != 0.0f) || (CapteurDB15[prov].VMIN2 != 0.0f)) ? true : false;
            dest.Math.CalibraADJUST = CapteurDB15[prov].ADJUST;
            dest.Math.CalibraOFFSET = CapteurDB15[prov].POTOFFSET;
            dest.Math.CalibraGAIN = CapteurDB15[prov].POTGAIN;
            // The row keeps these as int, and they are narrowed to short here.
            dest.Math.CalibraPOTAR1 = (short)CapteurDB15[prov].POTI2C1;
            dest.Math.CalibraPOTAR2 = (short)CapteurDB15[prov].POTI2C2;
        }


        /// <summary>
        /// Copie des paramètres particuliers
        /// Géré par Idt_Capteur (config)
        /// </summary>
        public void CopyCapteurData(short index, short Reco, byte Gamme, string NameCapteur, short NumSerie, byte Calibre, string NomComplet,int NumEcaptoo)
        {
            _AFFICHE_SIGNAL_N destination = new _AFFICHE_SIGNAL_N();
            short prov;
            short eVoies = 0;

            // Initialize gives the new entry empty point lists and a two-item FFT buffer before
            // any other field is set.
            destination.Initialize();

            // The base channel comes from the interface type: 228 for GTI2, 232 for OrphyLAB and
            // MORPHY, and 210 otherwise.
            if (Orphys.IsGTI2())
                eVoies = (short)eVoiesGTI2.EA0;
            else if (Orphys.IsOrphyLAB())
                eVoies = (short)eVoiesLAB.EA0;
            else if (Orphys.IsMORPHY())
                eVoies = (short)eVoiesLAB.EA0;
            else
                eVoies = (short)eEcaptoo.EA0_1;
           

            // Serials below the base channel, such as virtual serials 100-199, produce no entry.
            // Manual serials from 4000 and save serials from 5000 are above every base, so they
            // pass.
            if (NumSerie >= eVoies)
            {
                // If no RECO/GAMME pair matches, prov ends at CapteurDB15.Length: the sensor is
                // unknown to the database and, as for a channel below eVoies, nothing is inserted.
                for (prov = 0; prov <= (CapteurDB15.Length - 1); prov++)
                {
                    if (CapteurDB15[prov].RECO == Reco)
                    {
                        if (CapteurDB15[prov].GAMME == Gamme)
                        {
                            break;
                        }
                    }
                }
                if (prov == CapteurDB15.Length) return;

                // The shared sensor data is copied first, and the fields below then override or
                // complete it.
                CopyCapteurPrincipalData(ref destination, prov);

                // Valeurs coté Manip virtuelle
                destination.Virtuel.PointA.X = destination.Math.CalibreMoins;
                destination.Virtuel.PointA.Y = destination.Math.CalibreMoins;
                destination.Virtuel.PointB.X = destination.Math.CalibrePlus;
                destination.Virtuel.PointB.Y = destination.Math.CalibrePlus;
                destination.Virtuel.strUnite = destination.Info.Unite;

                destination.AxeVirtuel.GrandeurVirtuel = false;
                destination.AxeVirtuel.MAX = CapteurDB15[prov].Maxi;
                destination.AxeVirtuel.MIN = CapteurDB15[prov].Mini;

                destination.Graph.Couleur = Color.Blue;
                destination.Graph.TypeRepereSignal = 0;
                // The database name set by CopyCapteurPrincipalData is replaced by the caller's
                // short name.
                destination.Info.NomSignal = NameCapteur;
                destination.Info.NomSignalComplet = NomComplet;
                destination.Info.Calibre = Calibre;
                destination.Numserie = NumSerie;
                destination.GraphsAssocies = "";
                destination.SignauxAssocies = "";
                destination.Parser.Formule = "";

                // Whether linear averaging starts on comes from the application configuration
                // StartMoyenne.
                destination.Filtre.FiltreLineaire = gData._Config_Logiciel.StartMoyenne;

                // For RECO 1096, the caller's full name is replaced by one of two fixed names
                // chosen by Calibre: 0 gives the first, any other value gives the second.
                if (destination.Info.RECO == 1096)
                {
                    destination.Info.NomSignalComplet = Calibre == 0 ? "Mettler - O2" : "Mettler - Temp";
                }

                // Keeps the caller's NumEcaptoo; the shorter Add overload passes -1.
                destination.EcaptooCOM = NumEcaptoo;

                // Insert accepts index values up to Signal.Count, where it appends, and throws
                // beyond that. On an empty list the index is ignored and the entry is appended.
                if (Signal.Count > 0)
                {
                    Signal.Insert(index, destination);

                }
                else
                {
                    Signal.Add(destination);
                }
            }
        }

        /// <summary>
        /// Supprime un signal
        /// </summary>
        /// <param name="index"></param>
        public void RemoveAt(short index)
        {
            // Base channel for classifying the entry: 210 for ECAPTOO, and GTI2's 228 for any
            // other interface.
            short eVoies = (short)eVoiesGTI2.EA0;

            if (Orphys.IsECAPTOO())
                eVoies = (short)eEcaptoo.EA0_1;
            // An index outside 0.._NbSignauxTable removes nothing, but the sensor counts are still
            // recomputed below.
            if (index <= _NbSignauxTable && index >= 0)
            {
                // The zone is chosen by serial, highest first: 5000 and up is a save, 4000 and up
                // is manual, base and up is a normal sensor, and anything lower is virtual.
                if (Signal[index].Numserie >= (short)eEcaptoo.SAVE)
                {
                    _NbreSauvegardes--;
                }
                else if (Signal[index].Numserie >= (short)eEcaptoo.ZMEMO)
                {
                    _NbSignauxManuel--;
                }
                else if (Signal[index].Numserie >= eVoies)
                {
                    // A normal sensor sits before the virtual and save zones, so both zone starts
                    // move down one. They are clamped at -1, which means "no such zone".
                    _NbreNormal--;

                    _FirstAdresseVirtuelle--;
                    _FirstAdresseSauvegardes--;
                    if (_FirstAdresseVirtuelle < (-1))
                    {
                        _FirstAdresseVirtuelle = -1;
                    }
                    if (_FirstAdresseSauvegardes < (-1))
                    {
                        _FirstAdresseSauvegardes = -1;
                    }
                }
                else
                {
                    // A virtual entry sits before the saves, so only the save zone start moves
                    // down.
                    _NbreVirtuels--;

                    _FirstAdresseSauvegardes--;
                    if (_NbreVirtuels < -1)
                    {
                        _NbreVirtuels = -1;
                    }
                    if (_FirstAdresseSauvegardes < (-1))
                    {
                        _FirstAdresseSauvegardes = -1;
                    }
                }
                Signal.RemoveAt(index);

                _NbSignauxTable--;
            }
            CompteCapteurs();
        }

        public void RemoveSerial(byte NumSerie)
        {
            // Removes the first entry with this serial. The serial is a byte, so only serials
            // 0-255 can match. Only _NbreVirtuels is lowered, floored at 0, and neither zone start
            // index is changed.
            for (short idt = 0; idt <= _NbSignauxTable; idt++)
            {
                if (Signal[idt].Numserie == NumSerie)
                {
                    Signal.RemoveAt(idt);

                    _NbSignauxTable--;
                    _NbreVirtuels--;
                    if (_NbreVirtuels < 0)
                    {
                        _NbreVirtuels = 0;
                    }
                    break;
                }
            }
            CompteCapteurs();
        }

        public void RemoveAllSave()
        {
            // Relies on the saves being the last _NbreSauvegardes entries of the list. For
            // example, 10 entries with 3 saves removes indexes 7-9.
            Signal.RemoveRange(Signal.Count - (_NbreSauvegardes), _NbreSauvegardes);
            _FirstAdresseSauvegardes = -1;
            // Sets the last-index counter to the last remaining entry.
            _NbSignauxTable = (short)(Signal.Count - 1);
            _NbreSauvegardes = 0;
        }

        public void RemoveAllManuel()
        {
            // Removes the last _NbSignauxManuel entries. If that counter is still at its initial
            // -1, RemoveRange throws ArgumentOutOfRangeException for the negative count.
            Signal.RemoveRange(Signal.Count - (_NbSignauxManuel), _NbSignauxManuel);
            _NbSignauxTable = (short)(Signal.Count - 1);
            _NbSignauxManuel = 0;
            _NbreManuel = 0;
        }

        /// <summary>
        /// Initialisation de la BD
        /// </summary>
        public void Clear()
        {
            // Returns every counter and zone start to the empty state. _NbSignauxManuel goes to 0,
            // not to its initial -1.
            _NbSignauxTable = -1;
            _FirstAdresseVirtuelle = -1;
            _FirstAdresseSauvegardes = -1;
            _NbSignauxManuel = 0;
            _NbreManuel = 0;
            _NbreSauvegardes = 0;
            _NbreVirtuels = 0;
            _NbreNormal = 0;
            Signal.Clear();
            // Recherche les capteurs lents,rapides
            CompteCapteurs();
        }

        /// <summary>
        /// Ajouter capteur dans la base de donnée
        /// </summary>
        /// <param name="Reco"></param>
        /// <param name="NumSerie"></param>
        /// <param name="Gamme"></param>
        /// <param name="NameCapteur"></param>
        /// <param name="Calibre"></param>
        /// <param name="NomComplet"></param>
        public byte Add(short Reco, byte NumSerie, byte Gamme, string NameCapteur, byte Calibre, string NomComplet)
        {
            // Adds a sensor without a linked ECAPTOO port, passing -1 for NumEcaptoo.
            return Add(Reco, NumSerie, Gamme, NameCapteur, Calibre, NomComplet, -1);
        }

        public byte Add(short Reco, byte NumSerie, byte Gamme, string NameCapteur, byte Calibre, string NomComplet,int NumEcaptoo)
        {
            short idt;
            bool Trouve = false;
            int Cur = 0;

            // The first pass looks for an entry already on the same channel, so a new sensor on an
            // occupied channel replaces it. Entries outside the listed channel ranges, such as
            // virtual, manual or save entries, never match.
            if (_NbSignauxTable >= 0) // pas vide
            {
                for (idt = 0; (idt <= _NbSignauxTable); idt++)
                {
                    Cur = Signal[idt].Numserie;
                    if (Orphys.IsGTI2())
                    {
                        // On GTI2, Y and YD channels four apart count as the same channel. An
                        // entry at 245 is replaced when 241 is added, because 245 equals 241 + 4.
                        if (Cur >= (int)ClBD.eVoiesGTI2.Y0 && Cur <= (int)ClBD.eVoiesGTI2.Y3) // 244-247 ym
                        {
                            if ((Cur == NumSerie) || (Cur == (NumSerie + 4)))
                            {
                                Trouve = true;
                                break;
                            }
                        }
                        else if (Cur >= (int)ClBD.eVoiesGTI2.YD0 && Cur <= (int)ClBD.eVoiesGTI2.YD3) // 240-243 EAD1 et EAD5
                        {
                            // The reverse pairing: an existing YD entry at 241 is replaced when
                            // 245 is added, because 241 equals 245 - 4.
                            if ((Cur == NumSerie) || (Cur == (NumSerie - 4)))
                            {
                                Trouve = true;
                                break;
                            }
                        }
                        else if (Cur >= (int)ClBD.eVoiesGTI2.EA4 && Cur <= (int)ClBD.eVoiesGTI2.EA7) // 236-239 EA1-5-9-13-17-21-25-29
                        {
                            if (Cur == NumSerie)
                            {
                                Trouve = true;
                                break;
                            }
                        }
                        else if (Cur >= (int)ClBD.eVoiesGTI2.EAD0 && Cur <= (int)ClBD.eVoiesGTI2.EAD3) // 232-235 EAD1 et EAD5
                        {
                            if (Cur == NumSerie)
                            {
                                Trouve = true;
                                break;
                            }
                        }
                        else if (Cur >= (int)ClBD.eVoiesGTI2.EA0 && Cur <= (int)ClBD.eVoiesGTI2.EA3) // 228-231 EA1-5-9-13
                        {
                            if (Cur == NumSerie)
                            {
                                Trouve = true;
                                break;
                            }
                        }
                    }
                    else if (Orphys.IsOrphyLAB())
                    {
                        // On OrphyLAB, every listed range needs an exact serial match; no channels
                        // are paired.
                        if (Cur >= (int)ClBD.eVoiesLAB.EA0 && Cur <= (int)ClBD.eVoiesLAB.EA3) // 232-235 EA1-5-9-13
                        {
                            if (Cur == NumSerie)
                            {
                                Trouve = true;
                                break;
                            }
                        }
                        else if (Cur >= (int)ClBD.eVoiesLAB.EA4 && Cur <= (int)ClBD.eVoiesLAB.EA7) // 236-239 EA1-5-9-13-17-21-25-29
                        {
                            if (Cur == NumSerie)
                            {
                                Trouve = true;
                                break;
                            }
                        }
                        else if (Cur >= (int)ClBD.eVoiesLAB.EF0 && Cur <= (int)ClBD.eVoiesLAB.EF3) // 248-251 EAF1,EAF2,EAF3,EAF4
                        {
                            if (Cur == NumSerie)
                            {
                                Trouve = true;
                                break;
                            }
                        }
                        else if (Cur >= (int)ClBD.eVoiesLAB.IAD1 && Cur <= (int)ClBD.eVoiesLAB.IAD4) // 244-247 IAD1,IAD2,IAD3,IAD4
                        {
                            if (Cur == NumSerie)
                            {
                                Trouve = true;
                                break;
                            }
                        }
                        else if (Cur >= (int)ClBD.eVoiesLAB.UAD1 && Cur <= (int)ClBD.eVoiesLAB.UAD4) // 240-243 UAD1,UAD2,UAD3,UAD4
                        {
                            if (Cur == NumSerie)
                            {
                                Trouve = true;
                                break;
                            }
                        }
                    }
                    else if (Orphys.IsMORPHY())
                    {
                        // MORPHY uses the same ranges as OrphyLAB, except UAD and IAD (240-247),
                        // so entries there are never matched.
                        if (Cur >= (int)ClBD.eVoiesLAB.EA0 && Cur <= (int)ClBD.eVoiesLAB.EA3) // 232-235 EA1-5-9-13
                        {
                            if (Cur == NumSerie)
                            {
                                Trouve = true;
                                break;
                            }
                        }
                        else if (Cur >= (int)ClBD.eVoiesLAB.EA4 && Cur <= (int)ClBD.eVoiesLAB.EA7) // 236-239 EA1-5-9-13-17-21-25-29
                        {
                            if (Cur == NumSerie)
                            {
                                Trouve = true;
                                break;
                            }
                        }
                        else if (Cur >= (int)ClBD.eVoiesLAB.EF0 && Cur <= (int)ClBD.eVoiesLAB.EF3) // 248-251 EAF1,EAF2,EAF3,EAF4
                        {
                            if (Cur == NumSerie)
                            {
                                Trouve = true;
                                break;
                            }
                        }
                    }
                    else //ECAPTOO
                    {
                        // This range covers EA0_1 up to EA0_12.
                        if (Cur >= (int)ClBD.eEcaptoo.EA0_1 && Cur <= (int)ClBD.eEcaptoo.EA0_12) // 210-221
                        {
                            if (Cur == NumSerie)
                            {
                                Trouve = true;
                                break;
                            }
                        }
                        else if (Cur >= (int)ClBD.eEcaptoo.EA1_1 && Cur <= (int)ClBD.eEcaptoo.EA1_12)//222-233 extention EA1 & EAD1
                        {
                            if (Cur == NumSerie)
                            {
                                Trouve = true;
                                break;
                            }
                        }
                        else if (Cur >= (int)ClBD.eEcaptoo.EF0_1 && Cur <= (int)ClBD.eEcaptoo.EF0_12)//234-245 extention EF0 & EF0D
                        {
                            if (Cur == NumSerie)
                            {
                                Trouve = true;
                                break;
                            }
                        }
                    }
                }

                // Replacement: the old entry is removed and the new one is built at the same
                // index. The count of entries is unchanged, so no counter moves. The index is
                // returned as a byte.
                if (Trouve)
                {
                    Signal.RemoveAt(idt);
                    CopyCapteurData(idt, Reco, Gamme, NameCapteur, NumSerie, Calibre, NomComplet, NumEcaptoo);
                    CompteCapteurs();
                    return ((byte)idt);//num signal
                }
            }
            // A new entry: the last-index counter is raised before the position is chosen.
            _NbSignauxTable++;

            // When a virtual zone exists, the sensor is inserted at its start so hardware sensors
            // stay in front. Both zone starts shift up one. For example, with sensors at 0-2 and
            // virtuals from 3, the new sensor goes to 3, virtuals start at 4, and 3 is returned.
            if (_FirstAdresseVirtuelle >= 0)
            {
                CopyCapteurData(_FirstAdresseVirtuelle, Reco, Gamme, NameCapteur, NumSerie, Calibre, NomComplet, NumEcaptoo);
                _FirstAdresseVirtuelle++;
                if (_FirstAdresseSauvegardes >= 0)
                    _FirstAdresseSauvegardes++;
                _NbreNormal++;
                CompteCapteurs();
                return ((byte)(_FirstAdresseVirtuelle - 1));
            }
            // With no virtual zone, the entry is built at _NbSignauxTable, which equals
            // Signal.Count while the counter is in step, so it is appended.
            CopyCapteurData(_NbSignauxTable, Reco, Gamme, NameCapteur, NumSerie, Calibre, NomComplet, NumEcaptoo);
            _NbreNormal++;
            // Recherche les capteurs lents,rapides
            CompteCapteurs();
            return ((byte)_NbSignauxTable);
        }

        /// <summary>
        /// Ajouter un signal virtuel
        /// </summary>
        /// <param name="Reco"></param>
        /// <param name="NumSerie"></param>
        /// <param name="prov"></param>
        /// <param name="Cst"></param>
        public void AddVirtuelle(byte Reco, byte NumSerie, _AFFICHE_SIGNAL_N prov, byte Cst)
        {
            _AFFICHE_SIGNAL_N destination = new _AFFICHE_SIGNAL_N();

            // The last-index counter is raised first, so for the first virtual with no saves, the
            // new index is also the zone start.
            _NbSignauxTable++;

            // The new entry starts as a copy of prov. Initialize then gives it fresh empty point
            // lists and FFT buffer, so prov's points are not carried over.
            destination = prov;
            destination.Initialize();

            destination.Numserie = NumSerie;
            destination.Info.RECO = Reco;

            destination.Graph.TypeRepereSignal = +0;
            destination.GraphsAssocies = "";
            destination.SignauxAssocies = "";
            destination.Math.AdjustGain = 1f;
            destination.Math.AdjustOffset = 0f;
            destination.Math.TensionMIN = -10f;
            destination.Math.TensionMAX = +10f;
            // The Cst argument is stored as the entry's GAMME.
            destination.Info.GAMME = Cst;

            // The virtual zone starts with its first entry: at the end of the table when there are
            // no saves, or at the save zone start, where the entry is about to be inserted.
            if (_FirstAdresseVirtuelle == -1)
            {
                if (_FirstAdresseSauvegardes == -1)
                    _FirstAdresseVirtuelle = _NbSignauxTable;
                else
                    _FirstAdresseVirtuelle = _FirstAdresseSauvegardes;
            }

            // Virtual entries go just before the saves, which then move up one. For example, with
            // saves at 3-4, the virtual goes to 3 and saves start at 4.
            if (_FirstAdresseSauvegardes >= 0)
            {
                Signal.Insert(_FirstAdresseSauvegardes, destination);
                _FirstAdresseSauvegardes++;
            }
            else
            {
                Signal.Add(destination);
            }

            _NbreVirtuels++;
        }

        /// <summary>
        /// Ajouter une sauvegarde d'un signal dans la base de donnée
        /// </summary>
        /// <param name="index"></param>
        public void AddSauvegardes(int index)
        {
            _AFFICHE_SIGNAL_N destination = new _AFFICHE_SIGNAL_N();

            // Builds a save as a copy of entry index. _SaveNum keeps that source index.
            _NbSignauxTable++;
            destination._SaveEnable = true;
            destination._SaveNum = index;
            // Save serials are SAVE plus the current save count, so the third save gets 5002.
            destination.Numserie = (short)((short)eEcaptoo.SAVE + _NbreSauvegardes);
            destination.GraphsAssocies = Signal[index].GraphsAssocies;
            destination.SignauxAssocies = Signal[index].SignauxAssocies;
            destination.MultimetreActu = Signal[index].MultimetreActu;
            destination.IsDB15 = Signal[index].IsDB15;
            destination.Volumetrie = Signal[index].Volumetrie;

            destination.TimeStep = Signal[index].TimeStep;

            destination.Info = Signal[index].Info;
            destination.Math = Signal[index].Math;
            destination.Graph = Signal[index].Graph;
            destination.Filtre = Signal[index].Filtre;
            destination.Virtuel = Signal[index].Virtuel;
            destination.Calibrage = Signal[index].Calibrage;
            destination.AxeVirtuel = Signal[index].AxeVirtuel;
            destination.FFT = Signal[index].FFT;

            destination.NbData = Signal[index].NbData;
            destination.NbMaxData = Signal[index].NbMaxData;
            destination.NbDipsoData = Signal[index].NbDipsoData;
            destination.QuantumTemp = Signal[index].QuantumTemp;

            // New point lists get copies of the source's initial and current points. The break
            // list and temp list start empty.
            destination.m_InitTab = new List<PointF>();
            destination.m_ActuTab = new List<PointF>();
            destination.m_BreakTab = new List<PointF>();

            // si le signal est une sauvegarde celle ci sera enregistré dans le même fichier que l'original !!!
            destination.m_InitTab.AddRange(Signal[index].m_InitTab);
            destination.m_ActuTab.AddRange(Signal[index].m_ActuTab);

            destination.m_TmpTab = new List<PointF>();

            // The colour takes bytes 1, 2 and 3 of three random buffers, each TabColor.Length (12)
            // bytes long. The three-argument FromArgb makes it fully opaque.
            Random r = new Random();
            Random g = new Random();
            Random b = new Random();
            byte[] bRed = new byte[TabColor.Length];
            byte[] bGreen = new byte[TabColor.Length];
            byte[] bBlue = new byte[TabColor.Length];
            r.NextBytes(bRed);
            g.NextBytes(bGreen);
            b.NextBytes(bBlue);

            Color c = Color.FromArgb(bRed[1], bGreen[2], bBlue[3]);

            destination.Graph.Couleur = c;
            // The full name gets a "-n" suffix, where n is the save count plus one; the first save
            // of "T" is named "T-1".
            destination.Info.NomSignalComplet += "-" + (_NbreSauvegardes + 1);

            // The first save opens the zone at its own index. Later saves are inserted at the zone
            // start, so the newest save comes first.
            if (_FirstAdresseSauvegardes == -1)
            {
                _FirstAdresseSauvegardes = _NbSignauxTable;
                Signal.Add(destination);
            }
            else
            {
                Signal.Insert(_FirstAdresseSauvegardes, destination);
            }
            _NbreSauvegardes++;
        }
        public void AddSauvegardes(_AFFICHE_SIGNAL_N prov)
        {
            _AFFICHE_SIGNAL_N destination = new _AFFICHE_SIGNAL_N();

            _NbSignauxTable++;
            // Unlike AddSauvegardes(int), prov's save flag, save number, colour and name are kept
            // as they are, and only the serial is renumbered.
            destination._SaveEnable = prov._SaveEnable;
            destination._SaveNum = prov._SaveNum;
            destination.Numserie = (short)((short)eEcaptoo.SAVE + _NbreSauvegardes);
            destination.GraphsAssocies = prov.GraphsAssocies;
            destination.SignauxAssocies = prov.SignauxAssocies;
            destination.MultimetreActu = prov.MultimetreActu;
            destination.IsDB15 = prov.IsDB15;
            destination.Volumetrie = prov.Volumetrie;

            destination.TimeStep = prov.TimeStep;

            destination.Info = prov.Info;
            destination.Math = prov.Math;
            destination.Graph = prov.Graph;
            destination.Filtre = prov.Filtre;
            destination.Virtuel = prov.Virtuel;
            destination.Calibrage = prov.Calibrage;
            destination.AxeVirtuel = prov.AxeVirtuel;
            destination.FFT = prov.FFT;

            destination.NbData = prov.NbData;
            destination.NbMaxData = prov.NbMaxData;
            destination.NbDipsoData = prov.NbDipsoData;
            destination.QuantumTemp = prov.QuantumTemp;

            destination.m_InitTab = new List<PointF>();
            destination.m_ActuTab = new List<PointF>();
            destination.m_BreakTab = new List<PointF>();

            // si le signal est une sauvegarde celle ci sera enregistré dans le même fichier que l'original !!!
            destination.m_InitTab.AddRange(prov.m_InitTab);
            destination.m_ActuTab.AddRange(prov.m_ActuTab);

            destination.m_TmpTab = new List<PointF>();

            // After the first save, new ones are inserted after the existing saves (zone start
            // plus count), so they keep their order. For example, with zone start 6 and 2 saves,
            // the new one goes to 8.
            if (_FirstAdresseSauvegardes == -1)
            {
                _FirstAdresseSauvegardes = _NbSignauxTable;
                Signal.Add(destination);
            }
            else
            {
                Signal.Insert(_FirstAdresseSauvegardes + _NbreSauvegardes, destination);
            }
            _NbreSauvegardes++;
        }
        public void AddManuel(_AFFICHE_SIGNAL_N prov)
        {
            // The flag is set on the local copy, which is what gets stored. The entry is appended
            // unchanged otherwise, so its serial stays as given and _NbreManuel is not raised.
            prov._manuel = true;
            Signal.Add(prov);
            _NbSignauxManuel++;
            _NbSignauxTable++;
        }

        /// <summary>
        /// The serial uses _NbreManuel, raised on each call, so each entry gets its own serial.
        /// CopyCapteurData appends at the end of the list, while the manual flag is then set on entry
        /// _NbSignauxTable, so both must point to the same entry.
        /// </summary>
        public void AddManuel(short Reco, byte Gamme, byte Calibre, string NomCapteur, string NomComplet)
        {
            // Serial ZMEMO + n; for example, the third manual entry gets 4002. It is above every
            // base channel, so CopyCapteurData accepts it.
            short NumSerie = (short)((short)eEcaptoo.ZMEMO + _NbreManuel);
            // Passing Signal.Count makes CopyCapteurData append. If no database row matches Reco
            // and Gamme, nothing is added.
            CopyCapteurData((short)Signal.Count, Reco, Gamme, NomCapteur, NumSerie, Calibre, NomComplet, -1);
            _NbreManuel++;
            _NbSignauxManuel++;
            _NbSignauxTable++;

            // The stored struct is copied out, flagged and written back, since changing a List
            // element in place is not possible for a struct.
            _AFFICHE_SIGNAL_N sig = Signal[_NbSignauxTable];
            sig._manuel = true;

            Signal[_NbSignauxTable] = sig;
        }

        /// <summary>
        /// 255 rows, all default until filled elsewhere. CopyCapteurData scans the whole array, so
        /// a default row (RECO 0, GAMME 0) matches a request for Reco 0 and Gamme 0.
        /// </summary>
        public _DB15[] CapteurDB15 = new _DB15[255];

        // Tableau de signaux
        public static Color[] TabColor = { Color.Blue, Color.DeepPink, Color.Green, Color.Red,Color.Blue, Color.DeepPink, Color.Green, Color.Red,
            Color.Blue, Color.DeepPink, Color.Green, Color.Red};

        /// <summary>
        /// Signal entries are ordered as hardware sensors, then virtual signals, then saves; manual
        /// entries are appended at the end. Positions are tracked by the counters below, not read
        /// from the list.
        /// </summary>
        public List<_AFFICHE_SIGNAL_N> Signal = new List<_AFFICHE_SIGNAL_N>();

        /// <summary>
        /// Index of the last entry, -1 when empty. Every scan loops with &lt;= on this value, so it
        /// must stay equal to Signal.Count - 1.
        /// </summary>
        private short _NbSignauxTable = -1;
        /// <summary>
        /// Count of manual entries. It starts at -1 and only becomes 0 after Clear or
        /// RemoveAllManuel.
        /// </summary>
        private short _NbSignauxManuel = -1;

        // Début de la zone virtuelle
        // Début de la zone des signaux sauvegardés
        // si -1 pas dans la table courante
        // sinon car plein !
        private short _FirstAdresseVirtuelle = -1;
        /// <summary>
        /// Both zone starts are list indexes, -1 when the zone is empty. Add, AddVirtuelle,
        /// AddSauvegardes and RemoveAt move them by one when an entry is inserted or removed in
        /// front of them.
        /// </summary>
        private short _FirstAdresseSauvegardes = -1;


        #region Structures de BD

        /// <summary>
        /// Formula state. Formule is the text as typed, FormuleParser the text rewritten with
        /// var1..varN, TabArg maps var rank - 1 to a signal index, NbArg is the variable count plus
        /// two, and HIST_VAL is the number taken from HIST(...).
        /// </summary>
        [Serializable]
        public struct _PARSER
        {
            public FormuleParser FuncMath;

            public string Formule;

            public string FormuleParser;

            public byte[] TabArg;

            public short NbArg;

            public float HIST_VAL;
        }


        /// <summary>
        /// Description of a signal. Most fields are copied from a _DB15 row, where RECO and GAMME
        /// identify the row.
        /// </summary>
        [Serializable]
        public struct _SIGNAL_INFO
        {
            public short RECO;
            public byte GAMME;
            public string NomSignal;
            public string NomSignalComplet;
            public string Grandeur;
            public string Unite;
            public string Unite2;
            public byte RADAR;
            public byte Front;
            public byte Calibre;
            public byte PleineEchelle;
            public bool Chute;
            public float TailleChute;
            public byte Rythme;
        };

        /// <summary>
        /// Scaling data copied from the database row. The second calibre and tension set applies
        /// when DblCalibre is true, that is, when VMAX2 or VMIN2 is non-zero.
        /// </summary>
        [Serializable]
        public struct _SIGNAL_MATH
        {
            public float CalibrePlus;
            public float CalibreMoins;
            public float TensionMAX;
            public float TensionMIN;
            public bool DblCalibre;
            public float CalibrePlus2;
            public float CalibreMoins2;
            public float TensionMAX2;
            public float TensionMIN2;
            public float AdjustGain;
            public float AdjustOffset;
            public float LIMITE_BASSE;
            public float TempsTotal;
            public short CalibraADJUST;
            public short CalibraGAIN;
            public short CalibraOFFSET;
            public short CalibraPOTAR1;
            public short CalibraPOTAR2;
            public int RESOL;
        };

        /// <summary>
        /// TypeRepereSignal holds an eTypeGraphe value as a byte; the TypeCourbe property converts
        /// it both ways.
        /// </summary>
        [Serializable]
        public struct _SIGNAL_GRAPH
        {
            public string Formule;
            public byte TypeRepereSignal;
            public Color Couleur;

            public DashStyle FormeSignal;
        };

        /// <summary>
        /// Used for both Virtuel and Calibrage. PointA and PointB are two points of a line;
        /// CopyCapteurData sets Virtuel to the identity over the calibre range, and Calibrage keeps
        /// gain 1 and offset 0.
        /// </summary>
        [Serializable]
        public struct _GRANDEUR_VIRTUELLE_N
        {
            public bool GrandeurVirtuel;
            public float fGain;
            public float fOffset;
            public string strUnite;
            public PointF PointA;
            public PointF PointB;
        };

        /// <summary>
        /// MAX and MIN are taken from the database row's Maxi and Mini when a sensor entry is
        /// built.
        /// </summary>
        [Serializable]
        public struct _AXE_VIRTUELLE_N
        {
            public bool GrandeurVirtuel;
            public float MAX;
            public float MIN;
        };

        /// <summary>
        /// numLineaire is set to 10 for sensor entries; FiltreLineaire comes from the
        /// configuration's StartMoyenne.
        /// </summary>
        [Serializable]
        public struct _FILTRE_N
        {
            public bool FiltreLineaire;
            public bool FiltreAdaptatif;
            public bool Filtre50Hz;
            public bool Filtre100Hz;
            public byte numLineaire;
        };

        /// <summary>
        /// Initialize allocates Data with two floats; copies of this struct share the same Data
        /// array.
        /// </summary>
        [Serializable]
        public struct _FFT
        {
            public short nombre;
            public float[] Data;
            public float quantum;
        };
        /// <summary>
        /// Summary values of a signal, all as double.
        /// </summary>
        [Serializable]
        public struct _STATS
        {
            public double ValMin;
            public double ValMax;
            public double ValMoyenne;
            public double ValEfficace;
            public double ValOffset;
            public double ValFreq;
        }


        // ********************************************************************
        // Structure pour stockage en mémoire afficheur x/f(t) 
        // ********************************************************************
        [Serializable]
        public struct _AFFICHE_SIGNAL_N
        {
            /// <summary>
            /// A struct, so reading Signal[i] gives a copy; changes must be stored back into the
            /// list. _SaveEnable and _SaveNum mark a save and the index of the signal it was copied
            /// from.
            /// </summary>
            public bool _SaveEnable;
            public int _SaveNum;
            public bool _manuel;

            /// <summary>
            /// The serial decides the entry's zone: virtual below the base channel, hardware from
            /// the base, manual from 4000 and save from 5000.
            /// </summary>
            public Int16 Numserie;
            /// <summary>
            /// Port number passed to Add; -1 when none was given.
            /// </summary>
            public int EcaptooCOM;

            public string GraphsAssocies;
            public string SignauxAssocies;
            public float MultimetreActu;

            public bool IsDB15;

            public bool Volumetrie;
            public double TimeStep;

            // Stockage de caractérisitiques
            public _SIGNAL_INFO Info;
            public _SIGNAL_MATH Math;
            public _SIGNAL_GRAPH Graph;
            public _FILTRE_N Filtre;
            public _GRANDEUR_VIRTUELLE_N Virtuel;
            public _GRANDEUR_VIRTUELLE_N Calibrage;
            public _AXE_VIRTUELLE_N AxeVirtuel;
            public _FFT FFT;
            public _PARSER Parser;

            public int NbData;
            public int NbMaxData;
            public int NbDipsoData;
            public int QuantumTemp;

            /// <summary>
            /// Passes through to Graph.Couleur, so both names refer to one stored colour.
            /// </summary>
            public Color Couleur
            {
                get
                {
                    return Graph.Couleur;
                }
                set
                {
                    Graph.Couleur = value;
                }
            }
            /// <summary>
            /// Casts between the enum and the byte kept in Graph.TypeRepereSignal; a byte with no
            /// matching member is returned as an unnamed enum value.
            /// </summary>
            public eTypeGraphe TypeCourbe
            {
                get
                {
                    return (eTypeGraphe)Graph.TypeRepereSignal;
                }
                set
                {
                    Graph.TypeRepereSignal = (byte)value;
                }
            }
            /// <summary>
            /// Passes through to Parser.Formule, the text that UpdateFormule reads.
            /// </summary>
            public string Formule
            {
                get
                {
                    return Parser.Formule;
                }
                set
                {
                    Parser.Formule = value;
                }
            }

            /// <summary>
            /// Reference fields: copying the struct shares these lists, which is why CopyTo and
            /// AddSauvegardes build new lists and copy the points.
            /// </summary>
            public List<PointF> m_InitTab;
            public List<PointF> m_ActuTab;
            public List<PointF> m_TmpTab;
            public List<PointF> m_BreakTab;

            public _STATS Statistiques;

            /// <summary>
            /// Sets only the lists, the FFT buffer and IsDB15; every other field keeps its current
            /// value.
            /// </summary>
            public void Initialize()
            {
                FFT.Data = new Single[2];
                IsDB15 = false;

                m_InitTab = new List<PointF>();
                m_ActuTab = new List<PointF>();
                m_TmpTab = new List<PointF>();
                m_BreakTab = new List<PointF>();
            }
        }

        /// <summary>
        /// One database row per RECO/GAMME pair. CopyCapteurPrincipalData maps Unite1 to
        /// Info.Unite, Designation to Grandeur, Maxi/Mini to CalibrePlus/CalibreMoins, VMAX/VMIN to
        /// TensionMAX/TensionMIN, and GAIN/OFFSET to AdjustGain/AdjustOffset.
        /// </summary>
        [Serializable]
        public struct _DB15
        {
            public short RECO;
            public byte GAMME;
            public int RESOL;
            public byte RADAR;
            public string Nom;
            public string SousUnite;
            public byte Front;
            public byte PleineEchelle;
            public byte Rythme;
            public string Designation;
            public string Unite1;
            public float Maxi;
            public float Mini;
            public float VMIN;
            public float VMAX;
            public string Unite2;
            public float Maxi2;
            public float Mini2;
            public float VMIN2;
            public float VMAX2;
            public float GAIN;
            public float OFFSET;
            public float LIMITE_BASSE;
            public byte ADJUST;
            public byte POTOFFSET;
            public byte POTGAIN;
            public int POTI2C1;
            public int POTI2C2;
            public float VALREG;
            public float VALREG1;
            public float VALREG2;
            public float VALREG3;
            public float A;
            public float B;
        };

        #endregion
    }
}
