/*
 * Sets up a type-6 tool with its sampling step and step count.
 */
namespace VisuOutils
{
    public class DeltaV : Outils
    {
        public DeltaV(float TimeStep, int NbStep)
        {
            _Type = 6;
            _TimeStep = TimeStep;
            _NbStep = NbStep;
        }
    }
}
