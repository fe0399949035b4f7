using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.NetworkInformation;

namespace Detection
{
    /// <summary>
    /// Runs an rBase scan and collects every interface it reports through OnScan.
    /// </summary>
    class RunDetect
    {
        public List <rBase.sInterface>m_Liste = new List<rBase.sInterface>();
        rBase Scan = new rBase();

        public RunDetect()
        {
            m_Liste = new List<rBase.sInterface>();
            Scan = new rBase();
            Scan.OnScan += new rBase.onscan(OnScan);
        }


        /// <summary>
        /// Detection des interfaces connectees, le resultat au retour de la fonction est le nombre d'interface connecte
        /// 
        /// </summary>
        /// <returns>liste des interface connectees</returns>
        public int Start()
        {
            // Busy-waits with DoEvents until the scan ends; UI events are handled meanwhile, and a
            // scan that never ends blocks here.
            Scan.Start();
            while (!Scan.isEnd)
            {
                Application.DoEvents();
            }
           

                return m_Liste.Count;

        }

        /// <summary>
        /// Assumes each OnScan value is an rBase.sInterface; any other type throws
        /// InvalidCastException.
        /// </summary>
        private void OnScan(object value)
        {
            m_Liste.Add((rBase.sInterface)value);
        }

    }
}
