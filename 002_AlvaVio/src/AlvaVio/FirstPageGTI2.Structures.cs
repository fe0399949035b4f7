using System.Windows.Forms;

namespace AlvaVio
{
    public partial class FirstPageGTI2 : Form
    {
        /// <summary>
        /// Empty static constructor; with one present, the runtime no longer marks the type
        /// beforefieldinit, so static field initialisation waits until first use of the class.
        /// </summary>
        static FirstPageGTI2()
        {
        }


        //****** Structure contenant les valeurs à afficher dans un décroché
        public struct _Vue_TEMP
        {

            /// <summary>
            /// Mutable struct: copies taken from an array or list are edited independently, so
            /// write changes back to the element.
            /// </summary>
            public int _position;
            public string _Nom_Signal;
            public float _free_txtmin; //valeur min du champ free
            public float _free_txtmax; //valeur max du champs free
            public string _free_valString; //contient la valeur du décroché en chaine de caractère
            public string _free_unite; //contient l'unité du décroché
            public byte _Type;// Définit le type d'affichage permis pour le décroché 

            public bool Visible; // Permet de savoir si le signal doit être disponible ou non
        }
    }
}
