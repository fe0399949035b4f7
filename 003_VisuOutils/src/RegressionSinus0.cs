/*
 * Sets up a type-16 tool's timing, sets FirstDraw and allocates three _PARA slots.
 */
namespace VisuOutils
{
    public class RegressionSinus0 : Outils
    {
        public RegressionSinus0(float TimeStep, int NbStep, float TempsMax)
        {
            FirstDraw = true;
            _Type = 16;
            _TimeStep = TimeStep;
            _NbStep = NbStep;
            _MaxTemp = TempsMax;
            // A zero TempsMax falls back to NbStep × TimeStep, e.g. 50 × 0.2 = 10.0.
            if (_MaxTemp == 0) _MaxTemp = _NbStep * _TimeStep;
            // Each new instance gets a fresh three-slot _PARA array.
            _para1 = new Outils._PARA[3];
        }
    }
}
