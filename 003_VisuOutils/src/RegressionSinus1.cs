/*
 * Sets up a type-14 tool's timing, sets FirstDraw and allocates five _PARA slots.
 */
namespace VisuOutils
{
    public class RegressionSinus1 : Outils
    {
        public RegressionSinus1(float TimeStep, int NbStep, float TempsMax)
        {
            FirstDraw = true;
            _Type = 14;
            _TimeStep = TimeStep;
            _NbStep = NbStep;
            _MaxTemp = TempsMax;
            // A zero TempsMax falls back to NbStep × TimeStep, e.g. 80 × 0.5 = 40.0.
            if (_MaxTemp == 0) _MaxTemp = _NbStep * _TimeStep;
            // Each new instance gets a fresh five-slot _PARA array.
            _para1 = new Outils._PARA[5];
        }
    }
}
