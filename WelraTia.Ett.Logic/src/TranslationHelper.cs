/*
 * Appends the name of every value of the given enum's type to a text collection and returns that
 * same collection; only the argument's type matters.
 */
using System;

using ZALNOVIO.ETT.Language;

namespace WelraTia.Ett.Logic
{
  internal class TranslationHelper
  {
    public static ETTTranslatedTextCollection TranslateEnum(ETTTranslatedTextCollection texte, Enum t)
    {
      foreach (object value in Enum.GetValues(t.GetType()))
      {
        texte.Add(value.ToString());
      }
      return texte;
    }
  }
}
