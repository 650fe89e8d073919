/*
 * Fills a drop-down's options from an XML source, using one XPath expression for option names and
 * another for captions. The four settings are serialized in designer and viewer modes, and Clone
 * and CopyTo carry them to copies. BindNow rebuilds Options from the source and tries to keep the
 * current selection by matching option names. JsonSerialize calls BindNow in viewer mode before
 * the base serializer runs, so viewer output holds options freshly read from the source.
 */
using eDocument.Core;
using eDocument.DOM;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using eDocument.Core.Model;
using System.Xml.Serialization;
using System.Xml.XPath;
using eDocument.Core.JsonSerializer;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace eDocument.Controls
{
    [Serializable]
    public class XmlDropDownList : DropDownList
    {
        #region Json serialization properties

        private const string JsonProperty_XpathName = "xpathName";
        private const string JsonProperty_XpathCaption = "xpatCaption";
        private const string JsonProperty_Source = "source";
        private const string JsonProperty_BindTime = "bindTime";

        #endregion

        private string namePath;
        [JsonSerializable(JsonProperty_XpathName, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public string NamePath
        {
            get { return namePath; }
            set { namePath = value; }
        }

        private string captionPath;
        [JsonSerializable(JsonProperty_XpathCaption, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public string CaptionPath
        {
            get { return captionPath; }
            set { captionPath = value; }
        }

        private string source;
        [JsonSerializable(JsonProperty_Source, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public string Source
        {
            get { return source; }
            set { source = value; }
        }

        private BindTime bindTime;
        [JsonSerializable(JsonProperty_BindTime, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public BindTime BindTime
        {
            get { return bindTime; }
            set { bindTime = value; }
        }

        public XmlDropDownList(ISection parent) : base(parent) {}
        public XmlDropDownList() { }

        public override eDocument.Controls.Field Clone()
        {
            XmlDropDownList clone = new XmlDropDownList();
            // CopyTo copies the base field state first and then this class's four settings.
            CopyTo(clone);
            return clone;
        }

        public override void CopyTo(eDocument.Controls.Field to)
        {
            base.CopyTo(to);
            // The cast throws InvalidCastException if the target is not an XmlDropDownList.
            XmlDropDownList copytarget = (XmlDropDownList)to;

            copytarget.NamePath = NamePath;
            copytarget.captionPath = captionPath;
            copytarget.source = source;
            copytarget.bindTime = bindTime;
        }

        public void BindNow(eDocument.Core.Model.ICoreModel model)
        {
            // Copies the option list before it is cleared, so the catch block can put the old
            // options back if loading fails.
            var currentOptions = this.Options.ToList();

            string currentValueName = null;
            // The selection is read through the model. With a null model, nothing is remembered
            // and nothing is reselected.
            if (model != null)
            {
                var currentSelected = GetSelectedOptions(model);
                if(currentSelected != null && currentSelected.Length > 0)
                {
                    currentValueName = currentSelected[0].Name;
                }
            }

            // Cleared before the settings check. If any path or the source is empty, the method
            // returns with no options, and the old ones are not restored.
            Options.Clear();

            if (string.IsNullOrEmpty(NamePath) || string.IsNullOrEmpty(CaptionPath) || string.IsNullOrEmpty(Source))
                return;

            try
            {
                // Loads the XML from the Source path or URI. A failure to load or parse goes to
                // the catch block.
                XPathDocument doc = new XPathDocument(Source);
                XPathNavigator navNames = doc.CreateNavigator();
                // Two navigators give the name iterator and the caption iterator their own
                // positions.
                XPathNavigator navCaptions = doc.CreateNavigator();

                XPathNodeIterator itNames = navNames.Select(NamePath);
                XPathNodeIterator itCaptions = navCaptions.Select(CaptionPath);

                int index = 0;
                int restoreValueIndex = -1;
                // Pairs the nth name with the nth caption and stops at the shorter list. For
                // example, 3 name nodes and 2 caption nodes give 2 options.
                while (itNames.MoveNext() && itCaptions.MoveNext())
                {
                    var fo = new FieldOption()
                    {
                        IsVirtual = true,
                        Caption = itCaptions.Current.ToString().Trim(),
                        Name = itNames.Current.ToString().Trim(),
                    };

                    this.Options.Add(fo);

                    // If names repeat, the last match wins. For names A, B, A and a previous value
                    // A, restoreValueIndex becomes 2.
                    if (currentValueName != null && fo.Name == currentValueName)
                    {
                        restoreValueIndex = index;
                    }

                    index++;
                }

                // If the old value is no longer among the new names, no selection is set.
                if (model != null && restoreValueIndex != -1)
                {
                    this.SetSelected(restoreValueIndex, model);
                }
            }
            catch
            {
                // Any exception ends here, including bad XPath syntax or a failure in SetSelected.
                // Options added before the failure are dropped, and the snapshot replaces them.
                Options.Clear();
                foreach (var option in currentOptions)
                    Options.Add(option);
            }
        }

        public override JObject JsonSerialize(JsonSerializeContext context)
        {
            // Only viewer mode rebinds, using the context's model. Designer output keeps the
            // stored options as they are.
            if (context.SerializationMode.GetValueOrDefault() == JsonSerializeContext.Mode.Viewer)
                BindNow(context.Model);

            var json =  base.JsonSerialize(context);
            return json;
        }
    }
}
