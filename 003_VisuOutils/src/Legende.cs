    /*
     * Sets up a type-2 tool with its sampling step and step count.
     */
    namespace VisuOutils
{
    public class Legende : Outils
    {
           public Legende(float TimeStep,int NbStep)
    {
      _Type = 2;
      _TimeStep = TimeStep;
      _NbStep = NbStep;
    }
    }
}
