/*
 * Declares two plain structs nested in the FirstCAPTO2ALL form, both made only of public fields
 * with no behaviour: one groups a screen's colours with graph and line type bytes, the other holds
 * one signal's display settings.
 */
using System.Windows.Forms;
using VisuOutils;
using System.Drawing;
using System.Runtime.InteropServices;
using VisuControls;

namespace AlvaVio
{
    public partial class FirstCAPTO2ALL : Form
    {
        public struct _TY_ECRAN
        {
           public Color couleur_ecran;
           public Color couleur_signal;
           public byte type_graph;
           public byte type_ligne;
        }
        public struct _Vue_TEMP
        {
            public int _position;
            public string _Nom_Signal;
            public float _free_txtmin;
            public float _free_txtmax;
            public string _free_valString;
            public string _free_unite;
            public byte _Type;
            public bool Visible;
        }
    }
}
