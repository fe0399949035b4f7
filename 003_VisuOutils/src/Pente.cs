/*
 * Sets up a type-4 tool with its sampling step and step count.
 */
namespace VisuOutils
{
    public class Pente : Outils
    {
        public Pente(float TimeStep, int NbStep)
        {
            _Type = 4;
            _TimeStep = TimeStep;
            _NbStep = NbStep;
        }
    }
}
