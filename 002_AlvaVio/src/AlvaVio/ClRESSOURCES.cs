/*
 * Loads a sensor catalogue once, when the object is built, from RES.XML in the application's
 * startup folder into an in-memory list, and answers lookups against it. Each CAPTEUR element
 * becomes one entry. All the search helpers go through the three-argument Cherche, which returns
 * the references that match. GetFile maps one reference back to its file name, and GetInfo maps it
 * back to its name and info pair.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
namespace AlvaVio
{
	class ClRESSOURCES
	{
		/// <summary>
		/// Selects the field Cherche compares. REF, NOM and INFO test one field against the first
		/// search string. NOM_INFO requires the name to contain the first string and the info to
		/// contain the second.
		/// </summary>
		public enum eETAT
		{
			REF,
			NOM,
			INFO,
			NOM_INFO
		};
		/// <summary>
		/// Filled only by the constructor, in document order, so when a reference appears twice
		/// GetFile and GetInfo return the first entry.
		/// </summary>
		List<_CAP> m_Liste = new List<_CAP>();
		struct _CAP
		{
			public string strNom; //nom du capteur
			public string strInfo; //Info (ex: fréquence)
			public string strREF;//la référence du capteur
			public string strFile; //le nom de fichier à sauvegarder
		}
		
		public ClRESSOURCES()
		{
			XmlDocument Doc = new XmlDocument();
			Doc.Load(Application.StartupPath + "\\RES.XML");//la racine

			//pour chaque capteur on récupère les infos
			XmlNodeList ls = Doc.DocumentElement.GetElementsByTagName("CAPTEUR");
            m_Liste.Clear();

			foreach (XmlNode nd in ls) {
				_CAP val = new _CAP();
                // The CAL child feeds strInfo. A child that is absent leaves its field null, and a
                // null field makes Cherche, GetFile or GetInfo throw at ToLower when they reach
                // that entry.
                foreach (XmlNode nd2 in nd.ChildNodes) {
                    switch (nd2.LocalName) {
                        case "NOM":
                            val.strNom = nd2.InnerText;
                            break;
                        case "CAL":
                            val.strInfo = nd2.InnerText;
                            break;
                        case "REF":
                            val.strREF = nd2.InnerText;
                            break;
                        case "FILE":
                            val.strFile = nd2.InnerText;
                            break;
                    }
                }
				m_Liste.Add(val);
			}
		}
		/// <summary>
		/// Every string contains the empty string, so this returns the reference of every entry.
		/// </summary>
		public string[] Cherche()
		{
			return Cherche("", "", eETAT.REF);
		}
		public string[] ChercheRef(string strVal)
		{
			return Cherche(strVal, "", eETAT.REF);
		}
		public string[] ChercheNom(string strVal)
		{
			return Cherche(strVal, "", eETAT.NOM);
		}
		public string[] ChercheInfo(string strVal)
		{
			return Cherche(strVal, "", eETAT.INFO);
		}
		public string[] ChercheNomInfo(string strVal, string str2)
		{
			return Cherche(strVal, str2, eETAT.NOM_INFO);
		}

		public string[] Cherche(string strNom, string strInfo, eETAT etat)
		//procédure pour trouver le capteur dans le fichier xml
		{
			int cpt = 0;
			bool blnTrouve = false;

			// Sized for the case where every entry matches, then trimmed. With 5 entries and 2
			// matches, cpt ends at 2 and Array.Resize keeps the first 2 slots.
			string[] Resultats = new string[m_Liste.Count];
            foreach (_CAP cap in m_Liste) {
                switch (etat) {
                    case eETAT.REF:
                        // The test is a case-insensitive substring test: searching "ab" matches a
                        // reference "XAB12".
                        blnTrouve = cap.strREF.ToLower().Contains(strNom.ToLower());
                        break;

                    case eETAT.NOM:
                        blnTrouve = cap.strNom.ToLower().Contains(strNom.ToLower());
                        break;
                    case eETAT.INFO:
                        blnTrouve = cap.strInfo.ToLower().Contains(strNom.ToLower());
                        break;
                    case eETAT.NOM_INFO:
                        blnTrouve = cap.strNom.ToLower().Contains(strNom.ToLower()) && cap.strInfo.ToLower().Contains(strInfo.ToLower());
                        break;
                }
                if (blnTrouve) {
                    Resultats[cpt++] = cap.strREF;
                }
            }
            Array.Resize(ref Resultats, cpt);
            return Resultats;
        }
        public string GetFile(string strREF)
		{
			// Stays empty when no reference matches. Here the comparison is case-insensitive and
			// exact, not a substring test.
			string str = "";
			foreach (_CAP cap in m_Liste) {
                if (cap.strREF.ToLower() == strREF.ToLower()) {
                    str = cap.strFile;
                    break; 
                }
            }
            return str;
        }
        public string[] GetInfo(string strREF)
		{
			// Index 0 gets the name and index 1 the info; with no match both stay null.
			string[] str = new string[2];
            foreach (_CAP cap in m_Liste)
                if (cap.strREF.ToLower() == strREF.ToLower()) {
                    str[0] = cap.strNom;
                    str[1] = cap.strInfo;
                    break;
                }
            return str;
        }
    }

}
