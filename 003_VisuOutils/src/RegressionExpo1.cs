/*
 * Sets up a type-12 tool's sampling step, step count and time span.
 */
namespace VisuOutils
{
    public class RegressionExpo1 : Outils
    {
          public RegressionExpo1(float TimeStep,int NbStep,float TempsMax)
    {
      _Type = 12;
      _TimeStep = TimeStep;
      _NbStep = NbStep;
      _MaxTemp = TempsMax;
      // A zero TempsMax means the full run, e.g. 100 steps × 0.05 = 5.0.
      if (_MaxTemp == 0) _MaxTemp = _NbStep * _TimeStep;
    }
    }
}
