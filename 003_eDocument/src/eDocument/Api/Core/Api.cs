namespace eDocument.Api.Core
{
    /// <summary>
    /// Documentation-only surface: every method body is empty, and the argument and return shapes
    /// in the comments describe the HTTP operations that the handlers serve.
    /// </summary>
    public class Api
    {
        /// <summary>
        /// Add row operation
        /// </summary>
        public void AddRow()
        {
            /// <argument name="containerId" type="string">identificator of the field</argument>
            /// <argument name="model" type="string" mode="POST">form field values</argument>
            /// <argument name="debug" type="bool">true if debug info is requested</argument>

            /// <returns>
            /// <root type="object">
            ///   <property name="message" required="true" type="string" />
            ///   <property name="model" type="object">details in data format</property>
            /// <returns>
        }

        /// <summary>
        /// Remove row operation
        /// </summary>
        public void RemoveRow()
        {
            /// <argument name="containerId" type="string">identificator of the field</argument>
            /// <argument name="model" type="string" mode="POST">form field values</argument>
            /// <argument name="debug" type="bool">true if debug info is requested</argument>
            /// <returns>
            /// <root type="object">
            ///   <property name="message" required="true" type="string" />
            ///   <property name="model" type="object">details in data format</property>
            /// <returns>
        }

        /// <summary>
        /// Get customer information for downloaded AL solution
        /// </summary>
        public void GetCustomer()
        {
            /// <returns type="object">
            ///     <property name="customer" type="object">
            ///         <property name="name" type="string" />
            ///         <property name="address1" type="string" />
            ///         <property name="address2" type="string" />
            ///         <property name="city" type="string" />
            ///         <property name="telephone" type="string" />
            ///         <property name="url" type="string" />
            ///         <property name="zip" type="string" />
            ///         <property name="e-mail" type="string" />
            ///         <property name="imageUrl" type="string" />
            ///         <property name="availableCultures" type="string" />
            ///         <property name="nets" type="object">
            ///             <property name="jsUrl" />
            ///             <property name="checkoutKey" />
            ///         </property>
            ///         <property name="pdfPreview" type="bool" />
            ///         <property name="tilgjengelighetsErklaring" type="string" />
            ///     </property>
            /// </returns>
        }

        /// <summary>
        /// The client will request the server for which messages to be used
        /// </summary>
        public void GetValidationMessages()
        {
            /// Arguments
            /// <argument name="library" type="string" required="false">Set the javascript library output.  Valid values: none,i18next,globalize</argument>
            /// <argument name="useDbSystemTexts" type="bool" required="false" default="false">When set to false, messages from dll resources is used, otherwise messages from db is used</argument>

            /// Javascript library output (well known development styles)
            ///   <code language="json">
            ///   {
            ///   "defaultValidationMessages": {
            ///     "internetaddress": "{0} er ikke en korrekt internetadresse",
            ///     "email": "{0} er ikke en korrekt e-postadresse",
            ///     "range": "{0} må være satt til et verdi i spennet [{1},{2}]",
            ///     "rangelength": "Lengden på {0} må være i intervallet [{1},{2}]",
            ///     "min": "{0} må være større enn {1}",
            ///     "minlength": "Lengden til {0} må være større enn {1}",
            ///     "missing": "{0} mangler {1}.",
            ///     "keymissing": "{0} inneholder ikke nøkkelen {1}.",
            ///     "invalidkey": "{0} er ikke satt til en korrekt nøkkel",
            ///     "required": "{0} er obligatorisk",
            ///     "date": "{0} er ikke en korrekt dato",
            ///     "equalto": "{0} må inneholde det samme som {1}",
            ///     "max": "{0} må være mindre enn {1}",
            ///     "maxlength": "Lengden på {0} må være mindre enn {1}",
            ///     "number": "{0} er ikke et korrekt tall",
            ///     "pattern": "{0} er ikke et korrekt mønster",
            ///     "entryformat": "{0} er ikke i korrekt format",
            ///     "customervalidation": "{0} er ikke en korrekt verdi",
            ///     "fileTooLarge": "{0} ble for stor og ble forkastet",
            ///     "maxItemsExceeded": "Du kan bare laste opp {1} filer tilsammen. {0} ble derfor ikke lagt til.",
            ///     "fileExtensionDisallowed": "Filer med endelse {1} er ikke tillatt",
            ///     "mustBeTimeOrBlank": "Må være et klokkeslett i formatet hh:mm eller hh:mm:ss eller være tom",
            ///     "maxLines": "Kan ikke inneholde mer enn {1} linjer",
            ///     "digit": "Skal bare inneholde tall",
            ///     "updateAllFields": "Validering feilet: Forsøk å oppdatere alle feltene",
            ///     "updateSelectedFields": "Validering feilet: Forsøk å oppdatere felt {0}"
            ///   }
            ///   </code>

            /// Example JSON to handle the returned response for i18next
            ///   <code language="json">
            ///     "defaultValidationMessages": {
            ///       "internetaddress": "{{0}} er ikke en korrekt internetadresse",
            ///       "email": "{{0}} er ikke en korrekt e-postadresse",
            ///       "range": "{{0}} må være satt til et verdi i spennet [{{1}},{{2}}]",
            ///       "rangelength": "Lengden på {{0}} må være i intervallet [{{1}},{{2}}]",
            ///       "min": "{{0}} må være større enn {{1}}",
            ///       "minlength": "Lengden til {{0}} må være større enn {{1}}",
            ///       "missing": "{{0}} mangler {{1}}.",
            ///       "keymissing": "{{0}} inneholder ikke nøkkelen {{1}}.",
            ///       "invalidkey": "{{0}} er ikke satt til en korrekt nøkkel",
            ///       "required": "{{0}} er obligatorisk",
            ///       "date": "{{0}} er ikke en korrekt dato",
            ///       "equalto": "{{0}} må inneholde det samme som {1}",
            ///       "max": "{{0}} må være mindre enn {1}",
            ///       "maxlength": "Lengden på {{0}} må være mindre enn {{1}}",
            ///       "number": "{{0}} er ikke et korrekt tall",
            ///       "pattern": "{{0}} er ikke et korrekt mønster",
            ///       "entryformat": "{{0}} er ikke i korrekt format",
            ///       "customervalidation": "{{0}} er ikke en korrekt verdi",
            ///       "fileTooLarge": "{0} ble for stor og ble forkastet",
            ///       "maxItemsExceeded": "Du kan bare laste opp {1} filer tilsammen. {0} ble derfor ikke lagt til.",
            ///       "fileExtensionDisallowed": "Filer med endelse {1} er ikke tillatt",
            ///       "mustBeTimeOrBlank": "Må være et klokkeslett i formatet hh:mm eller hh:mm:ss eller være tom",
            ///       "maxLines": "Kan ikke inneholde mer enn {1} linjer",
            ///       "digit": "Skal bare inneholde tall",
            ///       "updateAllFields": "Validering feilet: Forsøk å oppdatere alle feltene",
            ///       "updateSelectedFields": "Validering feilet: Forsøk å oppdatere felt {{0}}"
            ///     }
            ///   </code>

            /// Example globalize output
            ///   <code language="json">
            ///     {
            ///     "internetaddress": "{0} er ikke en korrekt internetadresse",
            ///     "email": "{0} er ikke en korrekt e-postadresse",
            ///     "range": "{0} må være satt til et verdi i spennet [{1},{2}]",
            ///     "rangelength": "Lengden på {0} mÃ¥ være i intervallet [{1},{2}]",
            ///     "min": "{0} må være større enn {1}",
            ///     "minlength": "Lengden til {0} må være større enn {1}",
            ///     "missing": "{0} mangler {1}.",
            ///     "keymissing": "{0} inneholder ikke nøkkelen {1}.",
            ///     "invalidkey": "{0} er ikke satt til en korrekt nøkkel",
            ///     "required": "{0} er obligatorisk",
            ///     "date": "{0} er ikke en korrekt dato",
            ///     "equalto": "{0} må inneholde det samme som {1}",
            ///     "max": "{0} må være mindre enn {1}",
            ///     "maxlength": "Lengden på {0} må være mindre enn {1}",
            ///     "number": "{0} er ikke et korrekt tall",
            ///     "pattern": "{0} er ikke et korrekt mønster",
            ///     "entryformat": "{0} er ikke i korrekt format",
            ///     "customervalidation": "{0} er ikke en korrekt verdi",
            ///     "fileTooLarge": "{0} ble for stor og ble forkastet",
            ///     "maxItemsExceeded": "Du kan bare laste opp {1} filer tilsammen. {0} ble derfor ikke lagt til.",
            ///     "fileExtensionDisallowed": "Filer med endelse {1} er ikke tillatt",
            ///     "mustBeTimeOrBlank": "Må være et klokkeslett i formatet hh:mm eller hh:mm:ss eller være tom",
            ///     "maxLines": "Kan ikke inneholde mer enn {1} linjer",
            ///     "digit": "Skal bare inneholde tall",
            ///     "updateAllFields": "Validering feilet: Forsøk å oppdatere alle feltene",
            ///     "updateSelectedFields": "Validering feilet: Forsøk å oppdatere felt {0}"
            ///   }
            ///   </code>

        }

        /// <summary>
        /// The client request this from client where user has a not empty value within the <strong>captioned</strong> field
        ///   <code language="javascript">
        ///     request({method: "post"
        ///       , url: "priroro.api"
        ///       , data: {op: "Prefill"
        ///         , fieldId: fieldId
        ///         , model: JSON.stringify(model.removeMeta())
        ///      }
        ///   </code>
        /// </summary>
        public void Prefill()
        {
            /// <argument name="model" type="string">form field values</argument>
            /// <argument name="fieldId" type="string">prefill action field identificator</argument>
            /// <argument name="containerId" type="string">containerId</argument>
            /// <argument name="debug" type="bool">true if debug info is requested</argument>
        }

        /// <summary>
        /// The client request this from client where user has updated a field value and there are <strong>no</strong> prefill or repeating sections in the form.
        ///   <code language="javascript">
        ///     request({method: "post"
        ///       , url: "priroro.api"
        ///       , data: {op: "Validate"
        ///       , fieldId: fieldId
        ///       , model: JSON.stringify(model.removeMeta())
        ///       }})
        ///   </code>
        /// </summary>
        public void ValidateField()
        {
            /// <argument name="model" type="string">form field values</argument>
            /// <argument name="fieldId" type="string">field identificator</argument>
            /// <argument name="containerId" type="string">containerId</argument>
            /// <argument name="debug" type="bool">true if debug info is requested</argument>
        }
    }
}
