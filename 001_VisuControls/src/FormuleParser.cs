/*
 * Parses a formula text once into a tree of nodes, then evaluates that tree against an array of
 * values as often as needed. PrepareFormule resets the cursor _Pos and goes down a chain of
 * recursive readers, one per precedence level: sum, product, sign, power, then primary items. Any
 * FormatException thrown while reading leaves the root null, so eval then returns 0. Evaluation
 * calls Calcule recursively down the tree. ITG, ITGD and DERIV nodes keep state between calls, so
 * one parser instance must be fed its samples in order. The random source is static and shared by
 * every instance.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace VisuControls
{
    /// <summary>
    /// Interpréteur de formules (descente récursive). PrepareFormule analyse la formule une
    /// seule fois et construit un arbre ; eval le calcule ensuite pour chaque jeu de valeurs.
    /// Les variables s'écrivent var1..varN (var1 = valeurs[0]). Les deux dernières valeurs
    /// passées à eval sont réservées : l'avant-dernière est le pas de temps dt, la dernière vaut
    /// 1 pour le premier échantillon (remise à zéro de ITG, ITGD et DERIV).
    /// Opérateurs : + - * / \ (division entière) ^ ! (factorielle), moins unaire, parenthèses,
    /// multiplication implicite (2pi, 4sin(x)). Les noms de fonctions ignorent la casse.
    /// Une formule invalide donne 0 à chaque calcul.
    /// </summary>
    [Serializable]
    public class FormuleParser
    {
        #region "Variables privees de la classe"
        /// <summary>
        /// Root of the tree built by the last PrepareFormule. It is null when that call failed or
        /// was never made.
        /// </summary>
        private Noeud _Racine;
        /// <summary>
        /// Highest var index accepted by LireNom. For example, with NbArg = 3, "var4" is rejected
        /// when the formula is parsed.
        /// </summary>
        private int _NbArg;
        private string _Formule;
        /// <summary>
        /// Read cursor into _Formule, shared by all readers. Each reader moves it past exactly what
        /// it consumed.
        /// </summary>
        private int _Pos;
        /// <summary>
        /// Shared by all parsers, and always used under a lock in noise and rnd, because Random is
        /// not thread-safe.
        /// </summary>
        private static Random _Hasard = new Random();
        #endregion

        #region "Préparation"
        /// <summary>
        /// Analyse la formule pour NbArg valeurs. Renvoie false si la formule est invalide (eval
        /// renverra alors 0).
        /// </summary>
        public bool PrepareFormule(string Formule, int NbArg)
        {
            _NbArg = NbArg;
            // A null formula is read as empty text. LirePrimaire then throws "Formule incomplète",
            // so the method returns false.
            _Formule = (Formule == null) ? "" : Formule;
            _Pos = 0;
            try
            {
                _Racine = LireExpression();
                PasserBlancs();
                // Text left over after a complete expression makes the whole formula invalid. For
                // example, "2+3)" stops before ')' and fails here.
                if (_Pos < _Formule.Length)
                    throw new FormatException("Caractère inattendu '" + _Formule[_Pos] + "' en position " + (_Pos + 1));
            }
            catch (FormatException)
            {
                _Racine = null;
            }
            return _Racine != null;
        }

        /// <summary>
        /// Calcule la formule préparée avec les valeurs données (var1 = valeurs[0] ...).
        /// </summary>
        public double eval(double[] valeurs)
        {
            // A formula that was never prepared, or failed to parse, evaluates to 0 instead of
            // throwing.
            if (_Racine == null)
                return 0;
            return _Racine.Calcule(this, valeurs);
        }
        #endregion

        #region "Analyse syntaxique"
        private void PasserBlancs()
        {
            while (_Pos < _Formule.Length && char.IsWhiteSpace(_Formule[_Pos]))
                _Pos++;
        }

        private char Courant()
        {
            // Every peek skips blanks first, so readers only see significant characters. '\0'
            // marks the end of the text.
            PasserBlancs();
            return (_Pos < _Formule.Length) ? _Formule[_Pos] : '\0';
        }

        // expression := terme (('+' | '-') terme)*
        private Noeud LireExpression()
        {
            Noeud gauche = LireTerme();
            while (true)
            {
                char c = Courant();
                if (c != '+' && c != '-')
                    return gauche;
                _Pos++;
                // The loop builds a left-leaning tree, so "8-3-2" is read as (8-3)-2 = 3.
                gauche = new NoeudBinaire(c, gauche, LireTerme());
            }
        }

        // terme := unaire (('*' | '/' | '\') unaire | unaire implicite)*
        private Noeud LireTerme()
        {
            Noeud gauche = LireUnaire();
            while (true)
            {
                char c = Courant();
                if (c == '*' || c == '/' || c == '\\')
                {
                    _Pos++;
                    gauche = new NoeudBinaire(c, gauche, LireUnaire());
                }
                else if (char.IsLetterOrDigit(c) || c == '(' || c == '.')
                {
                    // multiplication implicite : 2pi, 4sin(x), (a)(b)
                    gauche = new NoeudBinaire('*', gauche, LireUnaire());
                }
                else
                    return gauche;
            }
        }

        // unaire := ('-' | '+') unaire | puissance
        private Noeud LireUnaire()
        {
            char c = Courant();
            // Each '-' wraps the next unary in a NoeudMoins, so "--2" = 2. Sign sits above power
            // in the chain, so -2^2 = -(2^2) = -4.
            if (c == '-')
            {
                _Pos++;
                return new NoeudMoins(LireUnaire());
            }
            if (c == '+')
            {
                _Pos++;
                return LireUnaire();
            }
            return LirePuissance();
        }

        // puissance := primaire ('^' unaire)?   (associative à droite, -2^2 = -4)
        private Noeud LirePuissance()
        {
            Noeud bas = LirePrimaire();
            if (Courant() == '^')
            {
                _Pos++;
                // The exponent is read with LireUnaire, which recurses back into LirePuissance.
                // This makes '^' right-associative: 2^3^2 = 2^9 = 512, and 2^-1 = 0.5 is accepted.
                return new NoeudBinaire('^', bas, LireUnaire());
            }
            return bas;
        }

        // primaire := nombre | '(' expression ')' | fonction '(' expression ')' | variable | constante, suivi de '!' éventuels
        private Noeud LirePrimaire()
        {
            Noeud n;
            char c = Courant();
            // The text ended where an operand was expected, for example "3+".
            if (c == '\0')
                throw new FormatException("Formule incomplète");

            if (c == '(')
            {
                _Pos++;
                n = LireExpression();
                if (Courant() != ')')
                    throw new FormatException("')' attendue en position " + (_Pos + 1));
                _Pos++;
            }
            else if (char.IsDigit(c) || c == '.' || c == ',')
            {
                // A leading '.' or ',' starts a number too, so ".5" and ",5" both read as 0.5.
                n = new NoeudNombre(LireNombre());
            }
            else if (char.IsLetter(c) || c == '_')
            {
                int debut = _Pos;
                while (_Pos < _Formule.Length && (char.IsLetterOrDigit(_Formule[_Pos]) || _Formule[_Pos] == '_'))
                    _Pos++;
                // Names are lowercased, so "SIN", "Sin" and "VAR1" match the lowercase names used
                // below.
                string nom = _Formule.Substring(debut, _Pos - debut).ToLowerInvariant();

                // A name followed by '(' is a function call, even with blanks in between. Any
                // other name must be a constant or a variable.
                if (Courant() == '(')
                {
                    if (!NoeudFonction.Existe(nom))
                        throw new FormatException("Fonction inconnue : " + nom);
                    _Pos++;
                    Noeud argument = LireExpression();
                    if (Courant() != ')')
                        throw new FormatException("')' attendue en position " + (_Pos + 1));
                    _Pos++;
                    n = new NoeudFonction(nom, argument);
                }
                else
                {
                    n = LireNom(nom);
                }
            }
            else
                throw new FormatException("Caractère inattendu '" + c + "' en position " + (_Pos + 1));

            // factorielle
            while (Courant() == '!')
            {
                _Pos++;
                n = new NoeudFonction("fact", n);
            }
            return n;
        }

        // nombre : chiffres, séparateur décimal '.' ou ',', exposant E[+-]chiffres
        private double LireNombre()
        {
            int debut = _Pos;
            // Digits and both separators are taken together. Text such as "1.2.3" is consumed
            // here, then rejected by TryParse below.
            while (_Pos < _Formule.Length && (char.IsDigit(_Formule[_Pos]) || _Formule[_Pos] == '.' || _Formule[_Pos] == ','))
                _Pos++;
            // The exponent is taken only if digits follow it. "2e3" gives 2000, but in "2e" the
            // 'e' is left unread and becomes an implicit product with the constant e.
            if (_Pos < _Formule.Length && (_Formule[_Pos] == 'e' || _Formule[_Pos] == 'E'))
            {
                int p = _Pos + 1;
                if (p < _Formule.Length && (_Formule[p] == '+' || _Formule[p] == '-'))
                    p++;
                if (p < _Formule.Length && char.IsDigit(_Formule[p]))
                {
                    _Pos = p;
                    while (_Pos < _Formule.Length && char.IsDigit(_Formule[_Pos]))
                        _Pos++;
                }
            }
            // Commas become dots and parsing uses the invariant culture, so "1,5" gives 1.5
            // whatever the system locale.
            string texte = _Formule.Substring(debut, _Pos - debut).Replace(',', '.');
            double valeur;
            if (!double.TryParse(texte, NumberStyles.Float, CultureInfo.InvariantCulture, out valeur))
                throw new FormatException("Nombre invalide : " + texte);
            return valeur;
        }

        // variable varN ou constante pi / e
        private Noeud LireNom(string nom)
        {
            // pi and e are checked before variables, so these two names can never be variables.
            if (nom == "pi")
                return new NoeudNombre(Math.PI);
            if (nom == "e")
                return new NoeudNombre(Math.E);
            int rang;
            // "var1" maps to index 0. int.TryParse also accepts leading zeros, so "var01" is the
            // same as var1. Zero, or an index above _NbArg, is rejected.
            if (nom.StartsWith("var") && int.TryParse(nom.Substring(3), out rang) && rang >= 1 && rang <= _NbArg)
                return new NoeudVariable(rang - 1);
            throw new FormatException("Nom inconnu : " + nom);
        }
        #endregion

        #region "Arbre de calcul"
        [Serializable]
        private abstract class Noeud
        {
            /// <summary>
            /// Each node computes its value from v, calling Calcule recursively on its children.
            /// </summary>
            public abstract double Calcule(FormuleParser p, double[] v);
        }

        [Serializable]
        private class NoeudNombre : Noeud
        {
            private double _Valeur;
            public NoeudNombre(double valeur) { _Valeur = valeur; }
            public override double Calcule(FormuleParser p, double[] v) { return _Valeur; }
        }

        [Serializable]
        private class NoeudVariable : Noeud
        {
            private int _Index;
            public NoeudVariable(int index) { _Index = index; }
            public override double Calcule(FormuleParser p, double[] v)
            {
                // A null array, or one too short for this index, gives 0 instead of throwing.
                return (v != null && _Index < v.Length) ? v[_Index] : 0;
            }
        }

        [Serializable]
        private class NoeudMoins : Noeud
        {
            private Noeud _Arg;
            public NoeudMoins(Noeud arg) { _Arg = arg; }
            public override double Calcule(FormuleParser p, double[] v) { return -_Arg.Calcule(p, v); }
        }

        [Serializable]
        private class NoeudBinaire : Noeud
        {
            private char _Op;
            private Noeud _Gauche, _Droite;
            public NoeudBinaire(char op, Noeud gauche, Noeud droite) { _Op = op; _Gauche = gauche; _Droite = droite; }
            public override double Calcule(FormuleParser p, double[] v)
            {
                double a = _Gauche.Calcule(p, v);
                // Both sides are always evaluated before the operator is applied. This keeps
                // stateful ITG or DERIV nodes on both sides advancing at every sample.
                double b = _Droite.Calcule(p, v);
                switch (_Op)
                {
                    case '+': return a + b;
                    case '-': return a - b;
                    case '*': return a * b;
                    // Division by zero follows IEEE rules and gives an infinity or NaN, not an
                    // exception.
                    case '/': return a / b;
                    // Truncates toward zero: 7\2 = 3 and -7\2 = -3.
                    case '\\': return Math.Truncate(a / b);
                    // The parser builds only + - * / \ ^ here, so the default branch handles '^'.
                    default: return Math.Pow(a, b);
                }
            }
        }

        /// <summary>
        /// Fonction à un argument. ITG, ITGD et DERIV gardent un état d'un échantillon à l'autre,
        /// remis à zéro quand la dernière valeur (premier échantillon) vaut 1.
        /// </summary>
        [Serializable]
        private class NoeudFonction : Noeud
        {
            /// <summary>
            /// Names accepted by Existe when parsing. Each must have a case in Calcule. Any name
            /// without a case falls to the default branch, which reaches Etat.
            /// </summary>
            private static readonly List<string> Noms = new List<string>(new string[] {
                "abs", "int", "pos", "neg", "sqr", "sqrt", "rac", "exp", "ln", "log", "noise", "rnd", "fact",
                "sin", "cos", "tan", "sec", "cosec", "cotan",
                "arcsin", "asin", "arccos", "acos", "arctan", "atan", "atn", "arcsec", "arccosec", "arccotan",
                "sinh", "cosh", "tanh", "hsin", "hcos", "htan", "hsec", "hcosec", "hcotan",
                "harcsin", "harccos", "harctan", "harcsec", "harccosec", "harccotan",
                "itg", "itgd", "deriv" });

            private string _Nom;
            private Noeud _Arg;
            // état de ITG / ITGD / DERIV
            private double _Precedent;
            /// <summary>
            /// Running integral for ITG and ITGD. It lives in each node, so two ITG calls in one
            /// formula keep separate totals.
            /// </summary>
            private double _Cumul;

            public static bool Existe(string nom) { return Noms.Contains(nom); }

            public NoeudFonction(string nom, Noeud arg) { _Nom = nom; _Arg = arg; }

            public override double Calcule(FormuleParser p, double[] v)
            {
                // The argument is always evaluated first, so stateful nodes nested inside any
                // function still advance.
                double x = _Arg.Calcule(p, v);
                switch (_Nom)
                {
                    case "abs": return Math.Abs(x);
                    // Floor, not truncation: int(-2.5) = -3.
                    case "int": return Math.Floor(x);
                    case "pos": return (x > 0) ? x : 0;
                    case "neg": return (x < 0) ? x : 0;
                    case "sqr": return x * x;                   // carré (SQRT et RAC donnent la racine)
                    case "sqrt":
                    case "rac": return Math.Sqrt(x);
                    case "exp": return Math.Exp(x);
                    case "ln": return Math.Log(x);
                    case "log": return Math.Log10(x);
                    case "noise": lock (_Hasard) { return x * (2 * _Hasard.NextDouble() - 1); }   // bruit uniforme entre -x et +x
                    case "rnd": lock (_Hasard) { return x * _Hasard.NextDouble(); }               // aléatoire entre 0 et x
                    case "fact": return Factorielle(x);
                    case "sin": return Math.Sin(x);
                    case "cos": return Math.Cos(x);
                    case "tan": return Math.Tan(x);
                    case "sec": return 1 / Math.Cos(x);
                    case "cosec": return 1 / Math.Sin(x);
                    case "cotan": return 1 / Math.Tan(x);
                    case "arcsin":
                    case "asin": return Math.Asin(x);
                    case "arccos":
                    case "acos": return Math.Acos(x);
                    case "arctan":
                    case "atan":
                    case "atn": return Math.Atan(x);
                    case "arcsec": return Math.Acos(1 / x);
                    case "arccosec": return Math.Asin(1 / x);
                    case "arccotan": return Math.PI / 2 - Math.Atan(x);
                    case "sinh":
                    case "hsin": return Math.Sinh(x);
                    case "cosh":
                    case "hcos": return Math.Cosh(x);
                    case "tanh":
                    case "htan": return Math.Tanh(x);
                    case "hsec": return 1 / Math.Cosh(x);
                    case "hcosec": return 1 / Math.Sinh(x);
                    case "hcotan": return 1 / Math.Tanh(x);
                    // Outside a function's domain, Math.Log or Math.Sqrt yields NaN. For example,
                    // harccos(0.5) takes the square root of -0.75.
                    case "harcsin": return Math.Log(x + Math.Sqrt(x * x + 1));
                    case "harccos": return Math.Log(x + Math.Sqrt(x * x - 1));
                    case "harctan": return 0.5 * Math.Log((1 + x) / (1 - x));
                    case "harcsec": return Math.Log((1 + Math.Sqrt(1 - x * x)) / x);
                    case "harccosec": return Math.Log(1 / x + Math.Sqrt(1 / (x * x) + 1));
                    case "harccotan": return 0.5 * Math.Log((x + 1) / (x - 1));
                    // Given Existe, this branch is reached only for itg, itgd and deriv.
                    default: return Etat(x, v);
                }
            }

            // ITG : intégrale par les trapèzes, ITGD : intégrale par les rectangles, DERIV : dérivée
            private double Etat(double x, double[] v)
            {
                int n = (v == null) ? 0 : v.Length;
                double dt = (n >= 2) ? v[n - 2] : 0;
                // dt is the second-to-last value and the reset flag is the last. Any nonzero flag
                // resets, not only 1. With fewer than two values dt is 0, so the integrals stay at
                // 0.
                bool premier = (n >= 1) && v[n - 1] != 0;
                double res;

                // The first sample returns 0 and stores x as the base, so the next sample has a
                // previous value to work from.
                if (premier)
                {
                    _Cumul = 0;
                    _Precedent = x;
                    return 0;
                }
                if (_Nom == "deriv")
                    res = (dt == 0) ? 0 : (x - _Precedent) / dt;
                else
                {
                    if (_Nom == "itg")
                        _Cumul += (x + _Precedent) / 2 * dt;
                    else
                        _Cumul += x * dt;
                    res = _Cumul;
                }
                // Stored after the result is computed, so the next sample is measured against this
                // one.
                _Precedent = x;
                return res;
            }

            private static double Factorielle(double x)
            {
                // The argument is floored first, so fact(3.7) = 6 and fact(0) = 1. A negative
                // argument gives NaN.
                double n = Math.Floor(x);
                if (n < 0) return double.NaN;
                double res = 1;
                // The loop stops once the product overflows to infinity, near 171!, so very large
                // arguments do not loop for long.
                for (int i = 2; i <= n && !double.IsInfinity(res); i++)
                    res *= i;
                return res;
            }
        }
        #endregion
    }
}
