/*
 * Sets up a type-10 tool's sampling step, step count and time span.
 */
namespace VisuOutils
{
    public class RegressionPoly3 : Outils
    {
         public RegressionPoly3(float TimeStep,int NbStep,float TempsMax)
    {
      _Type = 10;
      _TimeStep = TimeStep;
      _NbStep = NbStep;
      _MaxTemp = TempsMax;
      // A zero TempsMax means the full run, e.g. 250 steps × 0.004 = 1.0.
      if (_MaxTemp == 0) _MaxTemp = _NbStep * _TimeStep;
    }
    }
}
