/*
 * Sets up a type-3 tool with its sampling step and step count.
 */
namespace VisuOutils
{
    public class Marqueur : Outils
    {
        public Marqueur(float TimeStep, int NbStep)
        {
            _Type = 3;
            _TimeStep = TimeStep;
            _NbStep = NbStep;
        }
    }
}
