namespace eDocument.Controls
{
        public enum SourceFileType
        {
            /// <summary>
            /// Starts at 1, so the default value of 0 matches neither type.
            /// </summary>
            Binary = 1, Json,
            // The names the server's handlers give them: the binary form is the XFT/XML one.
            Xft = Binary, XML = Binary, JSON = Json
        }
}
