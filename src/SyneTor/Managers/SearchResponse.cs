/*
 * Event data carrying the HTML of a search result.
 */
using System;

namespace SyneTor.Managers
{
  public sealed class SearchResponse : EventArgs
  {
    public String ResultHtml { get; private set; }

    public SearchResponse(String html)
    {
      ResultHtml = html;
    }
  }
}
