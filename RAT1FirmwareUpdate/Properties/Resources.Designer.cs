namespace RAT1.Properties
{
  /// <summary>
  /// Strongly typed access to Resources.resx.
  /// </summary>
  internal static class Resources
  {
    private static readonly System.Resources.ResourceManager s_resourceManager =
      new System.Resources.ResourceManager("RAT1.Properties.Resources", typeof(Resources).Assembly);

    /// <summary>
    /// The firmware image sent to the mouse.
    /// </summary>
    internal static byte[] Rat1v1_02
    {
      get { return (byte[])s_resourceManager.GetObject("Rat1v1_02"); }
    }
  }
}
