using eDocument.Core;
using eDocument.Core.JsonSerializer;
using eDocument.Core.Model;
using eDocument.Core.Resources;
using eDocument.DOM;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace eDocument.Controls
{
    /// <summary>
    /// Defines image in the section.
    /// </summary>
    [Serializable]
    public class ImageControl : Field
    {
        /// <summary>
        /// The UI type is written as "image"; JsonValidationType returns null.
        /// </summary>
        internal override string JsonUiType => "image";
        public override string JsonValidationType => null;

        /// <summary>
        /// Key names shared with the JsonSerializable attributes below, so each JSON key is spelled
        /// once.
        /// </summary>
        private const string JsonProperty_Alt = "alt";
        private const string JsonProperty_Src = "src";
        private const string JsonProperty_Href = "href";
        private const string JsonProperty_Description = "description";
        private const string JsonProperty_Base64 = "base64";

        /// <summary>
        /// The image source is serialized under "src" in both modes.
        /// </summary>
        [JsonSerializable(JsonProperty_Src, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public Uri ImageUrl
        {
            get
            {
                return imageUrl;
            }
            set
            {
                imageUrl = value;
            }
        }

        [JsonSerializable("owner", JsonSerializeContext.Mode.Designer)]
        public string Owner
        {
            get
            {
                return owner;
            }
            set
            {
                owner = value;
            }
        }

        [JsonSerializable("copyright", JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public string Copyright
        {
            get
            {
                return copyright;
            }
            set
            {
                copyright = value;
            }
        }

        [Localizable("Image.AltText")]
        [JsonSerializable(JsonProperty_Alt, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public string AlternativeText
        {
            get
            {
                return alternativeText;
            }
            set
            {
                alternativeText = value;
            }
        }

        [JsonSerializable(JsonProperty_Href, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public Uri ImageLink
        {
            get
            {
                return imageLink;
            }
            set
            {
                imageLink = value;
            }
        }

        [JsonSerializable("width", JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public int Width
        {
            get
            {
                return width;
            }
            set
            {
                width = value;
            }
        }

        /// <summary>
        /// Serialized under "imageHeight" rather than "height", and only in designer mode, unlike
        /// Width.
        /// </summary>
        [JsonSerializable("imageHeight", JsonSerializeContext.Mode.Designer)]
        public int Height
        {
            get
            {
                return height;
            }
            set
            {
                height = value;
            }
        }

        [Localizable("Image.Description")]
        [JsonSerializable(JsonProperty_Description, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public string Description { get; set; }

        /// <summary>
        /// Base64 is a plain auto-property, copied in CopyTo along with Description.
        /// </summary>
        [Localizable("Image.Base64")]
        [JsonSerializable(JsonProperty_Base64, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public string Base64 { get; set; }

        /// <summary>
        /// Backing fields; CopyTo assigns them directly instead of going through the properties.
        /// </summary>
        private Uri imageUrl;
        private string owner;
        private string copyright;
        private string alternativeText;
        private Uri imageLink;
        private int width;
        private int height;

        /// <summary>
        /// A new image is 100 wide and 100 high until other values are assigned.
        /// </summary>
        public ImageControl()
        {
            height = 100;
            width = 100;
        }

        /// <summary>
        /// Returns a new ImageControl filled by CopyTo, so the copy holds both the base Field state
        /// and every image property.
        /// </summary>
        public override Field Clone()
        {
            ImageControl newControl = new ImageControl();
            this.CopyTo(newControl);
            return newControl;
        }

        /// <summary>
        /// Copies the base field properties and all image properties to the target control.
        /// </summary>
        public override void CopyTo(Field to)
        {
            base.CopyTo(to);
            // The cast throws InvalidCastException when the target is not an ImageControl, after
            // base.CopyTo has already run.
            ImageControl otherControl = (ImageControl)to;
            otherControl.Description = this.Description;
            otherControl.Base64 = this.Base64;
            // Uri references are shared rather than duplicated; Uri instances are immutable, so
            // the two controls still cannot affect each other through them.
            otherControl.imageUrl = this.imageUrl;
            otherControl.owner = this.owner;
            otherControl.copyright = this.copyright;
            otherControl.alternativeText = this.alternativeText;
            otherControl.imageLink = this.imageLink;
            otherControl.width = this.width;
            otherControl.height = this.height;
        }
    }
}
