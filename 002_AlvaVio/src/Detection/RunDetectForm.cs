using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.NetworkInformation;

using AlvaVio;
namespace Detection
{
    /// <summary>
    /// Interface detection through the FrmSCANInterfaces dialog; the chosen COM port and system
    /// value are kept in _strCOM and _intSYSTEME.
    /// </summary>
    class RunDetectForm
    {
        public List<rBase.sInterface> m_Liste = new List<rBase.sInterface>();
        rBase Scan = new rBase();

        public string _strCOM;
        public int _intSYSTEME;

        /// <summary>
        /// Looks up a version by COM name without regard to case and returns "" if nothing matches.
        /// A null strCOM throws.
        /// </summary>
        public string GetVersion(string strCOM)
        {
            foreach (rBase.sInterface si in m_Liste)
            {
                if (si.strCOM.ToUpper() == strCOM.ToUpper())
                    return si.strVersion;
            }
            return "";
        }
        public RunDetectForm()
        {
            m_Liste = new List<rBase.sInterface>();
        }


        /// <summary>
        /// Detection des interfaces connectees, le resultat au retour de la fonction est le nombre d'interface connecte
        /// 
        /// </summary>
        /// <returns>liste des interface connectees</returns>
        public int Start()
        {
            // Unlike RunDetect.Start, this returns 0 whatever the dialog found; the detected
            // interfaces are in m_Liste.
            string strCOM="";
            FrmSCANInterfaces FRM = new FrmSCANInterfaces();
            m_Liste = FRM.ShowD(out _intSYSTEME, ref strCOM,"");
            _strCOM = strCOM;
            return 0;

        }
        /// <summary>
        /// Detection des interfaces connectees, le resultat au retour de la fonction est le nombre d'interface connecte
        /// </summary>
        /// <param name="strFILTRE">filtre sur choix des interfaces C2_ ou W2_</param>
        /// <returns>liste des interfaces connectees , le COM selectionne</returns>
        public int Start(string strFILTRE)
        {
            string strCOM = "";
            FrmSCANInterfaces FRM = new FrmSCANInterfaces();
            m_Liste = FRM.ShowD(out _intSYSTEME, ref strCOM, strFILTRE);
            _strCOM = strCOM;
            return 0;

        }

        /// <summary>
        /// strCOM is passed by value, so the dialog's selection reaches the caller only through
        /// _strCOM.
        /// </summary>
        public int Start(string strCOM, string strFILTRE)
        {
            FrmSCANInterfaces FRM = new FrmSCANInterfaces();
            m_Liste = FRM.ShowD(out _intSYSTEME, ref strCOM,strFILTRE);
            _strCOM = strCOM;
            return 0;

        }


    }
}
