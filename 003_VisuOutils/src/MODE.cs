namespace VisuOutils
{
  /// <summary>
  /// Display modes: time trace, XY plot and spectrum.
  /// </summary>
  public   enum MODE { XT, XY, SPECTRE };
}
