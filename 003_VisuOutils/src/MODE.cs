namespace VisuOutils
{
  /// <summary>
  /// Display modes: time trace, XY plot and spectrum.
  /// </summary>
  public   enum MODE { XT, XY, SPECTRE, SIGNAL = XT };   // SIGNAL : autre nom du tracé temporel (XT) employé par Outils
}
