/*
 * A number text field that, when InsertThousandSeparator is configured, groups digits with spaces
 * in the browser and ignores those spaces when validating. Construct wires the onblur call and
 * CreateChildControls registers the script it calls, both under the same setting.
 */
using System;
using System.Web.UI;
using eDocument.Viewer.Util;
using eDocument.Viewer.Model;
using eDocument.Controls;

namespace eDocument.Viewer.Controls.Fields
{
	internal class NumberBox : StrictTextBox 
	{	
		public override string StringValueToValidate 
		{
			get 
			{
				// Validation sees the value with all spaces removed, e.g. "1 234 567" becomes
				// "1234567", which matches the grouping the script inserts.
				string stringValueToValidate = StringValue;
				if(stringValueToValidate != null && stringValueToValidate.Length != 0)
				{
					stringValueToValidate = stringValueToValidate.Replace(" ", "");
				}
				return stringValueToValidate;
			}
		}

		public NumberBox(ViewerModel viewerModel) : base(viewerModel) {}

		protected override void CreateChildControls()
		{
			base.CreateChildControls();
			if( ViewerModel.ConfigurationSettings.InsertThousandSeparator )
			{
				if(Page != null) 
				{
					// Registered under a fixed key and this type, so the script is emitted once
					// per page for each box type, however many boxes exist. On blur it strips
					// spaces, parses an integer and, when the result is a number, rewrites the
					// value in groups of three, e.g. -1234567 becomes "-1 234 567". Its replace
					// helper removes every space by recursing on the rest of the string.
					Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "_____edocumentviewerthousandseparator", @"<script language='javascript' type='text/javascript'>function eDocumentViewerThousandSeparator(input) {var tall; var milliard; var million; var tusen; var en; var string = replace(input.value,' ','');  tall = parseInt(string); var minus = false; if(tall < 0) { minus = true; tall = tall * -1; }if(isNaN(tall) == false) 
{
   if(tall >= 1000000000) { milliard = tall / 1000000000; milliard = milliard + '';
  if(milliard.indexOf('.') != -1)
  milliard = milliard.substr(0,milliard.indexOf('.'));
}
  else milliard = 0;
   
  if(tall >= 1000000)
{
  million = (tall / 1000000);
  million = million +  '';
  if(million.indexOf('.') != -1)
  million = million.substr(0,million.indexOf('.'));
}
  else million = 0;
    
      
  if(tall >= 1000)
{
  tusen =  tall / 1000;
  tusen = tusen +  ' ';
  if(tusen.indexOf('.') != -1)
  tusen = tusen.substr(0,tusen.indexOf('.'));
}
  else tusen = 0;

  en = tall % 1000;

  if(milliard == 0)
  milliard = '';
  else
  million -= 1000 * milliard;
  tusen -= 1000000 * milliard;

  if(milliard == '' && million == 0)
  million = '';
  else if(million == 0)
{
  million = '000';
}
  else
{ 
  if(milliard != '' && million < 100)
{
  million = '0' + million;
}
  if(milliard != '' && million < 10)
  million = '0' + million;
      
  tusen = tusen - (million * 1000);
}
      

  if(million == '' && tusen == 0)
  tusen = '';
  else if(tusen == 0)
  tusen = '000';
  else
{ 
  if(million != '' && tusen < 100)
{
  tusen = '0' + tusen;
}
  if(million != '' && tusen < 10)
  tusen = '0' + tusen;
}


  if(tusen != '' && en < 100)
{
  en = '0' + en;
}
  if(tusen != '' && en < 10)
  en = '0' + en;


  if(milliard  != '')
  milliard += ' ';
  if(million != '')
  million += ' ';
  if(tusen != '')
  tusen += ' ';

  var outputstring = milliard + million + tusen + en;
  if(outputstring.indexOf('undefined') == -1);
{
  if(minus == true)
{
  outputstring = '-' + outputstring;
}
  input.value = outputstring;
}
  //alert(milliard + million + tusen + en);
}
}

function replace(string,text,by) 
{
var strLength = string.length, txtLength = text.length;
if ((strLength == 0) || (txtLength == 0)) return string;

var i = string.indexOf(text);
if ((!i) && (text != string.substring(0,txtLength))) return string;
if (i == -1) return string;

var newstr = string.substring(0,i) + by;

if (i+txtLength < strLength)
newstr += replace(string.substring(i+txtLength,strLength),text,by);

return newstr;
}</script>");
				}
			}
		}

		public override void Construct(eDocument.Controls.Field coreField)
		{
			base.Construct(coreField);

			if( ViewerModel.ConfigurationSettings.InsertThousandSeparator )
			{
				// Set after base.Construct, on the inner text box; the call names the function
				// that the registered script defines.
				txtTextBox.Attributes["onblur"]="eDocumentViewerThousandSeparator(this)";
			}
		}
	}
}
