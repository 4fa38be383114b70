/*
 * Static helpers that translate one key through the shared ETTTranslator. Each builds a one-entry
 * collection, translates it in a fixed or given namespace and region, and returns that entry's
 * value.
 */
using System;
using ZALNOVIO.ETT.Language;

namespace WelraTia.Ett.Logic
{
 public class NotifyHelper
  {
    public static String Translate(string text)
    {
      ETTTranslator translator = ETTTranslator.Instance;
      ETTTranslatedTextCollection myTextContainer = new ETTTranslatedTextCollection();

      myTextContainer.Add(text);
      translator.Translate("NotificationText", "NotificationRegion", myTextContainer);

      return myTextContainer.Value(text);
    }
    /// <summary>
    /// Same steps with a caller-chosen namespace and region; GatewayModeSelectorPresenter passes
    /// its own namespace and REGION_BUTTON_VIEW_PRESENTER.
    /// </summary>
    public static String Translate(string fromNamespace, string region, string text)
    {
      ETTTranslator translator = ETTTranslator.Instance;
      ETTTranslatedTextCollection myTextContainer = new ETTTranslatedTextCollection();

      myTextContainer.Add(text);
      translator.Translate(fromNamespace, region, myTextContainer);

      return myTextContainer.Value(text);
    }

    /// <summary>
    /// Uses the PrinterText namespace and PrinterRegion region for print output.
    /// </summary>
    internal static String TranslatePrintText(string text)
    {
      ETTTranslator translator = ETTTranslator.Instance;
      ETTTranslatedTextCollection myTextContainer = new ETTTranslatedTextCollection();

      myTextContainer.Add(text);
      translator.Translate("PrinterText", "PrinterRegion", myTextContainer);

      return myTextContainer.Value(text);
    }
  }
}
