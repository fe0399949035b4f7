/*
 * Sets up a type-15 tool's timing, sets FirstDraw and allocates seven _PARA slots.
 */
namespace VisuOutils
{
    public class RegressionSinus2 : Outils
    {
        public RegressionSinus2(float TimeStep, int NbStep, float TempsMax)
        {
            FirstDraw = true;
            _Type = 15;
            _TimeStep = TimeStep;
            _NbStep = NbStep;
            _MaxTemp = TempsMax;
            // A zero TempsMax falls back to NbStep × TimeStep, e.g. 300 × 0.01 = 3.0.
            if (_MaxTemp == 0) _MaxTemp = _NbStep * _TimeStep;
            // Each new instance gets a fresh seven-slot _PARA array.
            _para1 = new Outils._PARA[7];
        }
    }
}
