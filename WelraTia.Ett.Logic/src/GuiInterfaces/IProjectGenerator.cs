namespace WelraTia.Ett.Logic.GuiInterfaces
{
  /// <summary>
  /// Project generator input: channel count, group type and which addresses to link.
  /// </summary>
  public interface IProjectGenerator
  {
    int DmxChannelCount { get; }
    bool AssocAddre { get; }
    bool MasterAssoc { get; }
    int GruppenTyp { get; }
  }
}
