/*
 * Builds a jQuery Mobile inset list view of links as HTML text. Callers create it with the list
 * element's id, set the filter and mini flags and the placeholder, add entries with Add, then call
 * ToString. ToString rebuilds the markup from scratch on each call by appending lines to a shared
 * result field, so entries added later show up on the next call.
 */
using System;
using System.Collections.Generic;

namespace ZALNOVIO.ETT.DMX.Gateway3.Project.jQuery
{
  public class DMXGw3ContentButtos
  {
    private string m_Ref;
    /// <summary>
    /// Output buffer that ToString clears first, so AddLine only makes sense during ToString.
    /// </summary>
    private string m_Result;
    private List<DMXGw3ContentItem> m_Items; 

    public string DataFilterPlaceholder { get; set; }
    public bool hasDataFilter { get; set; }
    public bool isDataMini { get; set; }

    public DMXGw3ContentButtos(string _Ref)
    {
      this.m_Ref = _Ref;
      this.m_Items = new List<DMXGw3ContentItem>();
    }

    public void Add(string _Ref, string _Text)
    {
      this.m_Items.Add(new DMXGw3ContentItem(_Ref, _Text));
    }

    private void AddLine(string _Line)
    {
      this.m_Result = this.m_Result + _Line + Environment.NewLine;
    }

    public override string ToString()
    {
      this.m_Result = string.Empty;
      string header = string.Empty;

      this.AddLine("<div class=\"content-primary\">");
      // Filter and mini always appear as "true" or "false". The placeholder attribute is written
      // only when filtering is on.
      header = " id=\"" + this.m_Ref + "\" data-role=\"listview\" data-inset=\"true\" data-filter=\"" + (hasDataFilter ? "true" : "false" ) + "\" selected=\"true\" data-theme=\"a\" data-mini=\"" + (isDataMini ? "true" : "false") + "\"";
      if (this.hasDataFilter)
      {
        header = header + " data-filter-placeholder=\"" + this.DataFilterPlaceholder + "\"";
      }

      this.AddLine("<ul" + header + ">");
      foreach (DMXGw3ContentItem item in this.m_Items)
      {
        // Each entry becomes a link to the anchor named by its Ref, with Ref and Text inserted as
        // given.
        this.AddLine("<li><a href=\"#" + item.Ref + "\">");
        this.AddLine("<table><tr>");
        this.AddLine("<td><h3>" + item.Text + "</h3></td>");
        this.AddLine("</tr></table></a></li>");
      }

      this.AddLine("</ul>");
      this.AddLine("<br><br><br><br><br><br><br><br><br><br><br><br>");
      this.AddLine("</div><!-- /content-primary --> ");

      return this.m_Result;
    }
  }
}
