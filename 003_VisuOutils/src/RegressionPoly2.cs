/*
 * Sets up a type-9 tool's sampling step, step count and time span.
 */
namespace VisuOutils
{
    public class RegressionPoly2 : Outils
    {
          public RegressionPoly2(float TimeStep,int NbStep,float TempsMax)
    {
      _Type = 9;
      _TimeStep = TimeStep;
      _NbStep = NbStep;
      _MaxTemp = TempsMax;
      // A zero TempsMax means the full run, e.g. 1000 steps × 0.001 = 1.0.
      if (_MaxTemp == 0) _MaxTemp = _NbStep * _TimeStep;
    }
    }
}
