using System.Data;

namespace WelraTia.Ett.Logic.GuiInterfaces
{
  /// <summary>
  /// Detail table right of the trees. FillTable and SetCaption may receive null (clear).
  /// The getters return the translated caption words, loaded by CheckTranslatedTexte.
  /// </summary>
  public interface IMainWindow
  {
    void CheckTranslatedTexte();
    void FillTable(DataTable dataTable, ushort[] widthsPercent, ushort[] textAlign);
    void SetCaption(string caption);
    string MainWindow_DmxGruppen { get; }
    string MainWindow_DmxGruppe { get; }
    string MainWindow_DmxChannel { get; }
    string MainWindow_knxObj { get; }
    string MainWindow_Maingroups { get; }
    string MainWindow_Midgroups { get; }
    string MainWindow_Subgroups { get; }
  }
}
