/*
 * Sets up a type-17 tool with its sampling step and step count.
 */
namespace VisuOutils
{
    public class RMS : Outils
    {
        public RMS(float TimeStep, int NbStep)
        {
            _Type = 17;
            _TimeStep = TimeStep;
            _NbStep = NbStep;
        }
    }
}
