/*
 * Carries one option of a multiple-choice field: its Name, the Caption shown, and whether it is
 * Selected. It only holds values and draws nothing itself.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using MessageResources = eDocument.Core.Resources.Messages;

namespace eDocument.Core.ResponseGen.FriendlyPdf
{
	class MultipleChoiceControlFieldOption
	{
        private string _name;
		public string Name 
		{
			get { return _name; }
			set { _name = value; }
		}
		
		private string _caption;
		public string Caption 
		{
			get { return _caption; }
			set { _caption = value; }
		}

		private bool _selected;
		public bool Selected
		{
			get { return _selected; }
			set { _selected = value; }
		}
    }
}
