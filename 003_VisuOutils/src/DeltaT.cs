/*
 * Sets up a type-5 tool with its sampling step and step count.
 */
namespace VisuOutils
{
    public class DeltaT : Outils
    {
        public DeltaT(float TimeStep, int NbStep)
        {
            _Type = 5;
            _TimeStep = TimeStep;
            _NbStep = NbStep;
        }
    }
}
