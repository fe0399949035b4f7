/*
 * Sets up a type-8 tool's sampling step, step count and time span.
 */
namespace VisuOutils
{
    public class Regression : Outils
    {
          public Regression(float TimeStep,int NbStep,float TempsMax)
    {
      _Type = 8;
      _TimeStep = TimeStep;
      _NbStep = NbStep;
      _MaxTemp = TempsMax;
      // A zero TempsMax means the full run, e.g. 200 steps × 0.01 = 2.0.
      if (_MaxTemp == 0) _MaxTemp = _NbStep * _TimeStep;
    }
    }
}
