namespace RALLARIO.Datatabase
{
  /// <summary>
  /// Target of the <c>Syntax</c> alias in JalvoNix.Home; the code names nothing inside it.
  /// </summary>
  public static class SyntaxRules
  {
  }
}
