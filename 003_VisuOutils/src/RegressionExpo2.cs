/*
 * Sets up a type-13 tool's sampling step, step count and time span.
 */
namespace VisuOutils
{
    public class RegressionExpo2 : Outils
    {
          public RegressionExpo2(float TimeStep,int NbStep,float TempsMax)
    {
      _Type = 13;
      _TimeStep = TimeStep;
      _NbStep = NbStep;
      _MaxTemp = TempsMax;
      // A zero TempsMax means the full run, e.g. 400 steps × 0.025 = 10.0.
      if (_MaxTemp == 0) _MaxTemp = _NbStep * _TimeStep;
    }
    }
}
