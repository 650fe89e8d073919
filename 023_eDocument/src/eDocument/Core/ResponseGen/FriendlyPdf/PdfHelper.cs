/*
 * Content items for FriendlyPdfGenerator. Map holds an image, a list of positions, longitude and
 * latitude as strings and a zoom level; TextBox adds nothing to ContentItem.
 */
using eDocument.Core.Model;
using eDocument.DOM;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace eDocument.Core.ResponseGen.FriendlyPdf
{
  /// <summary>
  /// Map content item used by FriendlyPdfGenerator
  /// </summary>
  internal class Map : ContentItem
  {
    private Image _image = null;
    /// <summary>
    /// Untyped ArrayList, so the element type of positions is not fixed by this class.
    /// </summary>
    private System.Collections.ArrayList _position = null;

    public Image Image
    {
      get
      {
        return _image;
      }
      set
      {
        _image = value;
      }
    }
    public System.Collections.ArrayList Positions
    {
      get
      {
        return _position;
      }
      set
      {
        _position = value;
      }
    }

    /// <summary>
    /// Kept as text; no parsing into numbers happens here.
    /// </summary>
    public string Longitude { get; set; }

    public string Latitude { get; set; }

    public int Zoom { get; set; }

    public Map()
    {

    }



  }
  internal class TextBox : ContentItem
  {


    public TextBox()
    {

    }
  }
}
