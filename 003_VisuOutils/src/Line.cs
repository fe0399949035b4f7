/*
 * Sets up a type-1 tool with its sampling step and step count.
 */
namespace VisuOutils
{
    public class Line : Outils
    {
        public Line(float TimeStep,int NbStep)
        {
            _Type = 1;
            _TimeStep = TimeStep;
            _NbStep = NbStep;
        }
    }
}
