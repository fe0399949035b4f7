/*
 * Sets up a type-7 tool's sampling step, step count and time span.
 */
namespace VisuOutils
{
    public class DBlTang : Outils
    {
          public DBlTang(float TimeStep,int NbStep,float TempsMax)
    {
      _Type = 7;
      _TimeStep = TimeStep;
      _NbStep = NbStep;
      _MaxTemp = TempsMax;
      // A zero TempsMax means the full run, e.g. 500 steps × 0.002 = 1.0.
      if (_MaxTemp == 0) _MaxTemp = _NbStep * _TimeStep;
    }
    }
}
