/*
 * Builds Newtonsoft JArray lists of MetaData entries for an attachment by reading field values
 * from the form in an IActionContext and pairing each with a FotoFieldName target and an operation
 * string, "add" for Emneord and "append" for most other targets. Most public methods cover one
 * form section: they merge administrator-supplied Emneord values, then an Emneord naming the
 * attachment type when it is one of the four labels, then a value read from that section's grid
 * row. Four private helpers read grid cells, single panels, nested panels and per-object panels,
 * and each resolves a field's text through GetValue. The exif string is only searched for
 * "Subject" or "Comment", which decides whether a value gets a leading separator or a trailing
 * space or newline. No method changes any field, so results depend only on the arguments and the
 * document model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using Common.Logging;
using eDocument.Core.Actions;
using eDocument.DOM;
using eDocument.Core.Model;
using eDocument.Controls;
using MetadataExtractor;
using MetadataExtractor.Formats.Exif;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Schema;

namespace eDocument.Fotoware
{
    /// <summary>
    /// Has no constructor arguments and no state that its methods change, so one instance can serve
    /// any number of calls in any order; each method returns a new JArray that the caller owns.
    /// </summary>
    class AttachmentMetadata
    {

        /// <summary>
        /// Entries are written under the logger category of FotowareAction, not of this class, so
        /// filtering logs by this class name finds nothing.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger<FotowareAction>();

        /// <summary>
        /// These labels are compared with the attachementtype argument using string ==, which is
        /// ordinal and case-sensitive, so "foto" or "Foto " matches no branch and yields neither
        /// the type Emneord nor the grid lookup.
        /// </summary>
        private string ILLUSTRASJON = "Illustrasjoner";
        private string FOTO = "Foto";
        private string VIDEO = "Video";
        private string LYD = "Lyd";

        /// <summary>
        /// Collects the base entries for an attachment in a fixed order: Saksnummer, Kommune,
        /// Fylke, Tittel and Emneord from panel fields, then Access and archive. Panel lookups pass
        /// a null row, so GetPanelJasonMetadata uses the first row of each panel. Each JArray.Merge
        /// uses Newtonsoft's default array handling, which concatenates, so entries keep the order
        /// in which they were produced.
        /// </summary>
        public JArray GetMetadataForAllAttachemts(IActionContext context, string access, string archive, string exif)
        {
            //Grunnleggende metadata PanelSak og PanelAnlegg og Anleggets_adresse

            JArray metaDataArray = new JArray();
            JArray newMetadata = new JArray();
            Log.Debug("GetMetadataForAllAttachemts");

            // An empty array means the field is missing or blank; skipping it on HasValues keeps
            // the result free of placeholder entries.
            newMetadata = GetPanelJasonMetadata(context, "PanelSak", "SAKSNR", FotoFieldName.Saksnummer, null, exif);
            if (newMetadata.HasValues) metaDataArray.Merge(newMetadata);

            // Kommune and Fylke are turned into "append" entries, and when exif contains "Comment"
            // the value gets a leading ", ", e.g. "Bergen" becomes ", Bergen".
            newMetadata = GetPanelJasonMetadata(context, "Anleggets_adresse", "ANLEGG_KOMMUNE", FotoFieldName.Kommune, null, exif);
            if (newMetadata.HasValues) metaDataArray.Merge(newMetadata);
            
            newMetadata = GetPanelJasonMetadata(context, "Anleggets_adresse", "ANLEGG_FYLKESNR", FotoFieldName.Fylke, null, exif);
            if (newMetadata.HasValues) metaDataArray.Merge(newMetadata);

            // The same ANLEGG field is read twice: once as a Tittel "append" entry with a trailing
            // space ("X" becomes "X "), and once as an Emneord "add" entry with the bare value.
            newMetadata = GetPanelJasonMetadata(context, "PanelAnlegg", "ANLEGG", FotoFieldName.Tittel, null, exif);
            if (newMetadata.HasValues) metaDataArray.Merge(newMetadata);

            newMetadata = GetPanelJasonMetadata(context, "PanelAnlegg", "ANLEGG", FotoFieldName.Emneord, null, exif);
            if (newMetadata.HasValues) metaDataArray.Merge(newMetadata);

            //access og Emneord
            MetaData metadata = new MetaData(FotoFieldName.Access, "add", access);
            // Access and archive are added regardless of their values, so a null or empty access
            // still yields an entry, unlike the panel values above.
            metaDataArray.Add(metadata.ToJson());

            // archive is added as a single Emneord entry; it is not split on commas the way
            // AddMetadataFromAdministator splits its input.
            metadata = new MetaData(FotoFieldName.Emneord, "add", archive);
            metaDataArray.Add(metadata.ToJson());

            // The returned array holds between two entries (Access and archive only) and seven,
            // depending on which panel fields have values.
            return metaDataArray;
        }

        //Felles metadata Objekter/PANEL_OBJEKT
        public JArray GetMetadataForAllAttachemtsOnObjectLevel(IActionContext context, string exif)
        {
           
            // Reads eight fields from PANEL_OBJEKT for every object row in the "Objekter" section,
            // so an attachment linked to three objects can receive up to three entries per field.
            // Navn_på_objektet goes to Caption and the rest to Emneord; entries are grouped by
            // field, not by object.
            JArray metaDataArray = new JArray();
            JArray arr = new JArray();

            //Objektet PANEL_OBJEKT
            arr = GetObjekterJasonMetadata(context, "PANEL_OBJEKT", "Navn_på_objektet", FotoFieldName.Caption, exif);
            // GetObjekterJasonMetadata returns an empty array when no object has a value for this
            // field, and that case is skipped here.
            if (arr.HasValues) metaDataArray.Merge(arr);

            // Each Emneord entry uses "add"; for choice fields the option Caption is used rather
            // than its Name, because GetObjekterJasonMetadata overrides the GetValue result.
            arr = GetObjekterJasonMetadata(context, "PANEL_OBJEKT", "Objekt", FotoFieldName.Emneord, exif);
            if (arr.HasValues) metaDataArray.Merge(arr);

            arr = GetObjekterJasonMetadata(context, "PANEL_OBJEKT", "Objekttype", FotoFieldName.Emneord, exif);
            if (arr.HasValues) metaDataArray.Merge(arr);

            arr = GetObjekterJasonMetadata(context, "PANEL_OBJEKT", "Underliggende_objekt_type", FotoFieldName.Emneord, exif);
            if (arr.HasValues) metaDataArray.Merge(arr);

            arr = GetObjekterJasonMetadata(context, "PANEL_OBJEKT", "Element", FotoFieldName.Emneord, exif);
            if (arr.HasValues) metaDataArray.Merge(arr);

            arr = GetObjekterJasonMetadata(context, "PANEL_OBJEKT", "Formål", FotoFieldName.Emneord, exif);
            if (arr.HasValues) metaDataArray.Merge(arr);

            arr = GetObjekterJasonMetadata(context, "PANEL_OBJEKT", "Lokasjon", FotoFieldName.Emneord, exif);
            if (arr.HasValues) metaDataArray.Merge(arr);

            arr = GetObjekterJasonMetadata(context, "PANEL_OBJEKT", "Funksjon", FotoFieldName.Emneord, exif);
            if (arr.HasValues) metaDataArray.Merge(arr);

            return metaDataArray;


        }

           /// <summary>
           /// Adds an Emneord for Video or Lyd, then reads MUNTLIG_SAMTYKKE_LYD_BESKRIV from the
           /// given grid row as a Tittel entry. Unlike the other section methods, the value
           /// argument is not split into Emneord entries here.
           /// </summary>
           public JArray GetMetadataForDokumetasjonsprosjekt(IActionContext context, string value, string attachementtype, IFieldIdentificator row, string exif)
            {
            JArray metaDataArray = new JArray();
            JArray arr = new JArray();

            Newtonsoft.Json.Linq.JObject obj = new Newtonsoft.Json.Linq.JObject();
            Newtonsoft.Json.Linq.JObject objGridValue = new Newtonsoft.Json.Linq.JObject();

            // Only Video and Lyd get a type Emneord in this method; Foto or Illustrasjoner produce
            // none here.
            if (attachementtype == VIDEO)
            {
                MetaData metadata = new MetaData(FotoFieldName.Emneord, "add", VIDEO); ;
                metaDataArray.Add(metadata.ToJson());
            }

            if (attachementtype == LYD)
            {
                MetaData metadata = new MetaData(FotoFieldName.Emneord, "add", LYD);
                metaDataArray.Add(metadata.ToJson());

            }

            // The grid value is read whatever the attachment type is, so even an unmatched type
            // can still get a Tittel entry when the row has text.
            arr = GetDataGridJasonMetadata(context, "MUNTLIG_SAMTYKKE_LYD_TAB", "MUNTLIG_SAMTYKKE_LYD_BESKRIV", FotoFieldName.Tittel, row, exif);
            if (arr.HasValues) metaDataArray.Merge(arr);

            return metaDataArray;
        }

        //Felles metadata for alle attachementstype som ligger i hovedvedleggsmappen til et ANLEGG
        public JArray GetMetadataForAnleggVedleggAnlegg(IActionContext context, string value, string attachementtype, IFieldIdentificator row, string exif)
        {
            // Builds entries for attachments in the main ANLEGG folder: the Anleggstype Emneord
            // first, then administrator Emneord values, then the type Emneord and the grid Tittel
            // for Illustrasjoner or Foto. Any other type stops after the administrator values.
            JArray metaDataArray = new JArray();
            JArray arr = new JArray();

            Newtonsoft.Json.Linq.JObject obj = new Newtonsoft.Json.Linq.JObject();
            Newtonsoft.Json.Linq.JObject objGridValue = new Newtonsoft.Json.Linq.JObject();

            //Anleggstype
            obj = GetJasonMetadataForAnleggsType(context, "Anleggstype", FotoFieldName.Emneord, exif);
            // GetJasonMetadataForAnleggsType returns one JObject, not an array, so it is added
            // with Add; an empty JObject means no field or no selected option.
            if (obj.HasValues) metaDataArray.Add(obj);


            // One keyword entry per comma-separated value; none when value is null or empty.
            MetaData metadata;
            metaDataArray.Merge(AddMetadataFromAdministator(value));

            Log.Debug("Attachementtpe = " + attachementtype);
            // Only one of the two type branches can match, because attachementtype is compared
            // with two different labels.
            if (attachementtype == ILLUSTRASJON)
            {
                metadata = new MetaData(FotoFieldName.Emneord, "add", ILLUSTRASJON);
                metaDataArray.Add(metadata.ToJson());

                //Illustrasjonene ligger i gridden ANLEGG_Illustrasjoner og er kolonne med ANLEGG_Beskriv_vedlegg
                arr = GetDataGridJasonMetadata(context, "ANLEGG_Illustrasjoner", "ANLEGG_Beskriv_vedlegg", FotoFieldName.Tittel, row, exif);
                // The row identifies which grid row belongs to this attachment; a row without text
                // in ANLEGG_Beskriv_vedlegg adds nothing here.
                if (arr.HasValues) metaDataArray.Merge(arr);

            }

            // Same pattern as the Illustrasjoner branch, but reading from the ANLEGG_Foto grid.
            if (attachementtype == FOTO)
            {
                metadata = new MetaData(FotoFieldName.Emneord, "add", FOTO);
                metaDataArray.Add(metadata.ToJson());

                //Illustrasjonene ligger i gridden ANLEGG_FOTO og er kolonne med ANLEGG_Beskriv_vedlegg
                arr = GetDataGridJasonMetadata(context, "ANLEGG_Foto", "ANLEGG_Beskriv_vedlegg", FotoFieldName.Tittel, row, exif);
                if (arr.HasValues) metaDataArray.Merge(arr);
            }

            // The order is Anleggstype, administrator values, type Emneord, grid Tittel; callers
            // that depend on position see that order.
            return metaDataArray;
        }

        //Felles metadata for alle attachementstype som ligger i vedleggsmappene til seksjonen Utbygging og endring
        public JArray GetMetadataForUtbyggingOgEndringUtviklingsfaserOgEndringshistorikk(IActionContext context, string value, string attachementtype, IFieldIdentificator row, string exif)
        {
            // Section method for Utbygging og endring: administrator Emneord values first, then
            // for Illustrasjoner or Foto the type Emneord and the grid value as Tittel; other
            // types get only the administrator values.
            JArray metaDataArray = new JArray();
            JArray arr = new JArray();

            MetaData metadata;
            // Merging an empty array is harmless, so no HasValues check is needed when value is
            // null or empty.
            metaDataArray.Merge(AddMetadataFromAdministator(value));

            Log.Debug("Attachementtpe = " + attachementtype);
            // The type Emneord is added before the grid lookup, so it is present even when the
            // grid row has no text.
            if (attachementtype == ILLUSTRASJON)
            {
                metadata = new MetaData(FotoFieldName.Emneord, "add", ILLUSTRASJON);
                metaDataArray.Add(metadata.ToJson());

             
                // The grid and column names must match the form definition exactly; when the
                // column is missing, GetDataGridJasonMetadata returns an empty array and the
                // attachment gets only the type Emneord.
                arr = GetDataGridJasonMetadata(context, 
                                                "UTVIKLINGSFASER_VEDLEGG_ILLUSTRASJONER_DYNTAB", 
                                                "UTBYGGING_UTVIKLINGSFASER_VEDLEGG_ILLUSTRASJONER_BESKRIV", 
                                                FotoFieldName.Tittel, 
                                                row, 
                                                exif);

                if (arr.HasValues) metaDataArray.Merge(arr);

            }

            // Foto attachments read the FOTO grid, not the ILLUSTRASJONER grid, so the row
            // argument must identify a row of that grid.
            if (attachementtype == FOTO)
            {
                metadata = new MetaData(FotoFieldName.Emneord, "add", FOTO);
                metaDataArray.Add(metadata.ToJson());

                //UTVIKLINGSFASER_VEDLEGG_FOTO_DYNTAB

                arr = GetDataGridJasonMetadata(context,
                                                "UTVIKLINGSFASER_VEDLEGG_FOTO_DYNTAB", 
                                                "UTBYGGING_UTVIKLINGSFASER_VEDLEGG_FOTO_BESKRIV", 
                                                FotoFieldName.Tittel, 
                                                row, 
                                                exif);

                if (arr.HasValues) metaDataArray.Merge(arr);
            }

            return metaDataArray;
        }

        //Emneord fra administrator, kommaseparert
        private static JArray AddMetadataFromAdministator(string value)
        {
            // Turns a comma-separated string into one Emneord "add" entry per piece. Pieces are
            // not trimmed or filtered: "a, b" yields "a" and " b", and "a,,b" or a trailing comma
            // yields an entry with an empty value.
            JArray metadata = new JArray();
            // Null and empty input return an empty array, which callers merge without a check.
            if (!String.IsNullOrEmpty(value))
            {
                // String.Split(',') keeps empty pieces, so the count of entries equals the count
                // of commas plus one.
                List<string> values = value.Split(',').ToList();
                foreach (string item in values)
                {
                    // Each piece becomes its own "add" entry, so duplicates in the input produce
                    // duplicate entries.
                    metadata.Add(new MetaData(FotoFieldName.Emneord, "add", item).ToJson());
                }
            }
            return metadata;
        }

        //Felles metadata for alle attachementstype som ligger i vedleggsmappene til seksjonen Utbygging og endring og upundersectionene
        public JArray GetMetadataForUtbyggingOgEndringSporEtterRevneObjekter(IActionContext context, string value, string attachementtype, IFieldIdentificator row, string exif)
        {
            // Adds Emneord entries for REVNE_Navn_på_objektet and REVNE_Objekttype from every
            // object in the "Objekter" section, then the administrator values and the
            // type-specific entries. The object entries come first, so they precede the
            // administrator values in the result.
            JArray metaDataArray = new JArray();
            JArray arr = new JArray();

            // GetObjekterJasonMetadata takes the first PanelRevneObjekt row inside each object, so
            // only one value per object is read.
            arr = GetObjekterJasonMetadata(context, "PanelRevneObjekt", "REVNE_Navn_på_objektet", FotoFieldName.Emneord, exif);
            if (arr.HasValues) metaDataArray.Merge(arr);

            arr = GetObjekterJasonMetadata(context, "PanelRevneObjekt", "REVNE_Objekttype", FotoFieldName.Emneord, exif);
            if (arr.HasValues) metaDataArray.Merge(arr);

            MetaData metadata;
            // Administrator values are merged after the object entries and before the type
            // Emneord.
            metaDataArray.Merge(AddMetadataFromAdministator(value));

            Log.Debug("Attachementtpe = " + attachementtype);
            // REVNE_Illustrasjoner and REVNE_Foto share the column name Beskriv_vedlegg, so only
            // the grid name tells the two branches apart.
            if (attachementtype == ILLUSTRASJON)
            {
                metadata = new MetaData(FotoFieldName.Emneord, "add", ILLUSTRASJON);
                metaDataArray.Add(metadata.ToJson());

                //Illustrasjonene ligger i gridden REVNE_Illustrasjoner og er kolonne med Beskriv_vedlegg
                arr = GetDataGridJasonMetadata(context, "REVNE_Illustrasjoner", "Beskriv_vedlegg", FotoFieldName.Tittel, row, exif);
                if (arr.HasValues) metaDataArray.Merge(arr);
            }

            if (attachementtype == FOTO)
            {
                metadata = new MetaData(FotoFieldName.Emneord, "add", FOTO);
                metaDataArray.Add(metadata.ToJson());

                //Illustrasjonene ligger i gridden REVNE_FOTO og er kolonne med Beskriv_vedlegg
                arr = GetDataGridJasonMetadata(context, "REVNE_Foto", "Beskriv_vedlegg", FotoFieldName.Tittel, row, exif);
                if (arr.HasValues) metaDataArray.Merge(arr);
            }

            return metaDataArray;
        }

        //Felles metadata for alle attachementstype som ligger i vedleggsmappene til seksjonen Arktitektur, teknologi og produksjon og EKSTERIOR
        public JArray GetMetadataForArkitekturTeknologiOgProduksjonEksterior(IActionContext context, string value, string attachementtype, IFieldIdentificator row, string exif)
        {
            // Section method for the EKSTERIOR attachment folders; it follows the same steps as
            // the other section methods, with its own grid and column names for Illustrasjoner and
            // Foto.
            JArray metaDataArray = new JArray();
            JArray arr = new JArray();

            MetaData metadata;
            metaDataArray.Merge(AddMetadataFromAdministator(value));

            Log.Debug("Attachementtpe = " + attachementtype);
            if (attachementtype == ILLUSTRASJON)
            {
                metadata = new MetaData(FotoFieldName.Emneord, "add", ILLUSTRASJON);
                metaDataArray.Add(metadata.ToJson());


                // A missing EKSTERIOR_VEDLEGG_ILLUSTRASJONER_BESKRIV column or an empty cell
                // yields no Tittel entry, while the type Emneord added above remains.
                arr = GetDataGridJasonMetadata(context,
                                                "EKSTERIOR_VEDLEGG_ILLUSTRASJONER_DYNTAB",
                                                "EKSTERIOR_VEDLEGG_ILLUSTRASJONER_BESKRIV",
                                                FotoFieldName.Tittel,
                                                row,
                                                exif);

                if (arr.HasValues) metaDataArray.Merge(arr);

            }

            if (attachementtype == FOTO)
            {
                metadata = new MetaData(FotoFieldName.Emneord, "add", FOTO);
                metaDataArray.Add(metadata.ToJson());

                //EKSTERIOR_VEDLEGG_FOTO_DYNTAB

                arr = GetDataGridJasonMetadata(context,
                                                "EKSTERIOR_VEDLEGG_FOTO_DYNTAB",
                                                "EKSTERIOR_VEDLEGG_FOTO_BESKRIV",
                                                FotoFieldName.Tittel,
                                                row,
                                                exif);

                if (arr.HasValues) metaDataArray.Merge(arr);
            }

            return metaDataArray;
        }

        //Felles metadata for alle attachementstype som ligger i vedleggsmappene til seksjonen Arktitektur, teknologi og produksjon og MINDRE_EKSTERIOR
        public JArray GetMetadataForArkitekturTeknologiOgProduksjonMindreEndringerAvEksterior(IActionContext context, string value, string attachementtype, IFieldIdentificator row, string exif)
        {
            // Section method for the MINDRE_EKSTERIOR folders; only the grid and column names
            // differ from the EKSTERIOR method.
            JArray metaDataArray = new JArray();
            JArray arr = new JArray();

            MetaData metadata;
            metaDataArray.Merge(AddMetadataFromAdministator(value));

            Log.Debug("Attachementtpe = " + attachementtype);
            if (attachementtype == ILLUSTRASJON)
            {
                metadata = new MetaData(FotoFieldName.Emneord, "add", ILLUSTRASJON);
                metaDataArray.Add(metadata.ToJson());


                arr = GetDataGridJasonMetadata(context,
                                                "MINDRE_EKSTERIOR_VEDLEGG_ILLUSTRASJONER_DYNTAB",
                                                "MINDRE_EKSTERIOR_VEDLEGG_ILLUSTRASJONER_BESKRIV",
                                                FotoFieldName.Tittel,
                                                row,
                                                exif);

                if (arr.HasValues) metaDataArray.Merge(arr);

            }

            if (attachementtype == FOTO)
            {
                metadata = new MetaData(FotoFieldName.Emneord, "add", FOTO);
                metaDataArray.Add(metadata.ToJson());

                //MINDRE_EKSTERIOR_VEDLEGG_FOTO_DYNTAB

                arr = GetDataGridJasonMetadata(context,
                                                "MINDRE_EKSTERIOR_VEDLEGG_FOTO_DYNTAB",
                                                "MINDRE_EKSTERIOR_VEDLEGG_FOTO_BESKRIV",
                                                FotoFieldName.Tittel,
                                                row,
                                                exif);

                if (arr.HasValues) metaDataArray.Merge(arr);
            }

            return metaDataArray;
        }

        //Felles metadata for alle attachementstype som ligger i vedleggsmappene til seksjonen Arktitektur, teknologi og produksjon og INTERIOR vedlegg for ETASJE
        public JArray GetMetadataForArkitekturTeknologiOgProduksjonInteriørVedleggForEtasje(IActionContext context, string value, string attachementtype, IFieldIdentificator panelrow, IFieldIdentificator datagridrow, string exif)
        {
            // Builds entries for floor attachments. Both panel reads use panelrow to pick the
            // PanelETASJE row, while the grid reads use datagridrow; mixing the two rows up reads
            // the wrong floor or grid row.
            JArray metaDataArray = new JArray();
            JArray arr = new JArray();

            Log.Debug("Arkitektur, teknologi og produksjon / Interiør / Vedlegg for etasje");

            //panelet som ligger i gridden INTERIOR_ETASJE og beskriver Causewaysted interiørStedMatrix, denne koden blir endret i den siste exporten mars 2022 og skal inn i feltet Location
            arr = GetPanelJasonMetadata(context, "PanelETASJE", "INTERIOR_ETG_NR", FotoFieldName.Location, panelrow, exif);
            // INTERIOR_ETG_NR becomes a Location entry prefixed with "E", e.g. "3" becomes "E3",
            // or ", E3" when exif contains "Subject".
            if (arr.HasValues) metaDataArray.Merge(arr);

            // The same floor number also becomes a Caption entry, "Etasje 3", or "\nEtasje 3" when
            // exif contains "Comment".
            arr = GetPanelJasonMetadata(context, "PanelETASJE", "INTERIOR_ETG_NR", FotoFieldName.Caption, panelrow, exif);
            if (arr.HasValues) metaDataArray.Merge(arr);


            MetaData metadata;
            // Administrator values follow the floor entries and precede the type Emneord.
            metaDataArray.Merge(AddMetadataFromAdministator(value));

            Log.Debug("Attachementtpe = " + attachementtype);
            if (attachementtype == ILLUSTRASJON)
            {
                metadata = new MetaData(FotoFieldName.Emneord, "add", ILLUSTRASJON);
                metaDataArray.Add(metadata.ToJson());


                // datagridrow, not panelrow, selects the row of
                // INTERIOR_ETG_ILLUSTRASJONER_DYNTAB.
                arr = GetDataGridJasonMetadata(context,
                                                "INTERIOR_ETG_ILLUSTRASJONER_DYNTAB",
                                                "INTERIOR_VEDLEGG_ILLUSTRASJONER_BESKRIV",
                                                FotoFieldName.Tittel,
                                                datagridrow,
                                                exif);

                if (arr.HasValues) metaDataArray.Merge(arr);

            }

            if (attachementtype == FOTO)
            {
                metadata = new MetaData(FotoFieldName.Emneord, "add", FOTO);
                metaDataArray.Add(metadata.ToJson());

                //INTERIOR_ETG_FOTO_DYNTAB

                arr = GetDataGridJasonMetadata(context,
                                                "INTERIOR_ETG_FOTO_DYNTAB",
                                                "INTERIOR_VEDLEGG_FOTO_BESKRIV",
                                                FotoFieldName.Tittel,
                                                datagridrow,
                                                exif);

                if (arr.HasValues) metaDataArray.Merge(arr);
            }

            return metaDataArray;
        }

        //Felles metadata for alle attachementstype som ligger i vedleggsmappene til seksjonen Arktitektur, teknologi og produksjon og INTERIOR vedlegg for ROM
        public JArray GetMetadataForArkitekturTeknologiOgProduksjonInteriørVedleggForRom(IActionContext context, string value, string attachementtype, IFieldIdentificator firstpanelrow, IFieldIdentificator secondpanelrow, IFieldIdentificator datagridrow, string exif)
        {
            // Builds entries for room attachments: floor Location and Caption from PanelETASJE
            // using firstpanelrow, room Location and Caption from PANEL_INTERIOR_ROM using
            // secondpanelrow, then administrator values and the type-specific grid entry read with
            // datagridrow.
            JArray metaDataArray = new JArray();
            JArray arr = new JArray();

            //panelene som ligger i gridden INTERIOR_ETASJE og beskriver Causewaysted interiørStedMatrix, denne koden blir endret i den siste exporten mars 2022 og skal inn i feltet Location

            arr = GetPanelJasonMetadata(context, "PanelETASJE", "INTERIOR_ETG_NR", FotoFieldName.Location, firstpanelrow, exif);
            // Floor entries come first, so the room entries that follow sit after them in the
            // array.
            if (arr.HasValues) metaDataArray.Merge(arr);

            // Floor Caption, e.g. "Etasje 2", with a leading "\n" when exif contains "Comment".
            arr = GetPanelJasonMetadata(context, "PanelETASJE", "INTERIOR_ETG_NR", FotoFieldName.Caption, firstpanelrow, exif);
            if (arr.HasValues) metaDataArray.Merge(arr);

            // Room Location gets an "R" prefix: room "12" gives "R12", or ", R12" when exif
            // contains "Subject".
            arr = GetPanelInPanelJasonMetadata(context, "PanelETASJE", "PANEL_INTERIOR_ROM", "INTERIOR_ROM_NR", FotoFieldName.Location, secondpanelrow, exif);
            if (arr.HasValues) metaDataArray.Merge(arr);

            // Room Caption becomes ", Rom 12" whatever exif holds, since the INTERIOR_ROM_NR
            // Caption branch does not check exif.
            arr = GetPanelInPanelJasonMetadata(context, "PanelETASJE", "PANEL_INTERIOR_ROM", "INTERIOR_ROM_NR", FotoFieldName.Caption, secondpanelrow, exif);
            if (arr.HasValues) metaDataArray.Merge(arr);


            MetaData metadata;
            metaDataArray.Merge(AddMetadataFromAdministator(value));

            Log.Debug("Attachementtpe = " + attachementtype);
            if (attachementtype == ILLUSTRASJON)
            {
                metadata = new MetaData(FotoFieldName.Emneord, "add", ILLUSTRASJON);
                metaDataArray.Add(metadata.ToJson());


                // datagridrow selects the row in the room grid; the two panel rows are not used
                // for this lookup.
                arr = GetDataGridJasonMetadata(context,
                                                "INTERIOR_ROM_ILLUSTRASJONER_TAB",
                                                "INTERIOR_ROM_VEDLEGG_ILLUSTRASJONER_BESKRIV",
                                                FotoFieldName.Tittel,
                                                datagridrow,
                                                exif);

                if (arr.HasValues) metaDataArray.Merge(arr);

            }

            if (attachementtype == FOTO)
            {
                metadata = new MetaData(FotoFieldName.Emneord, "add", FOTO);
                metaDataArray.Add(metadata.ToJson());

                //INTERIOR_ROM_FOTO_TAB

                arr = GetDataGridJasonMetadata(context,
                                                "INTERIOR_ROM_FOTO_TAB",
                                                "INTERIOR_ROM_VEDLEGG_FOTO_BESKRIV",
                                                FotoFieldName.Tittel,
                                                datagridrow,
                                                exif);

                if (arr.HasValues) metaDataArray.Merge(arr);
            }

            return metaDataArray;
        }

            //Felles metadata for alle attachementstype som ligger i vedleggsmappene til seksjonen Arktitektur, teknologi og produksjon og MINDRE_INTERIOR
            public JArray GetMetadataForArkitekturTeknologiOgProduksjonMindreEndringerAvInterior(IActionContext context, string value, string attachementtype, IFieldIdentificator row, string exif)
        {
            // Section method for the MINDRE_INTERIOR folders; only the grid and column names
            // differ from the other section methods.
            JArray metaDataArray = new JArray();
            JArray arr = new JArray();

            MetaData metadata;
            metaDataArray.Merge(AddMetadataFromAdministator(value));

            Log.Debug("Attachementtpe = " + attachementtype);
            if (attachementtype == ILLUSTRASJON)
            {
                metadata = new MetaData(FotoFieldName.Emneord, "add", ILLUSTRASJON);
                metaDataArray.Add(metadata.ToJson());


                arr = GetDataGridJasonMetadata(context,
                                                "MINDRE_INTERIOR_VEDLEGG_ILLUSTRASJONER_DYNTAB",
                                                "MINDRE_INTERIOR_VEDLEGG_ILLUSTRASJONER_BESKRIV",
                                                FotoFieldName.Tittel,
                                                row,
                                                exif);

                if (arr.HasValues) metaDataArray.Merge(arr);

            }

            if (attachementtype == FOTO)
            {
                metadata = new MetaData(FotoFieldName.Emneord, "add", FOTO);
                metaDataArray.Add(metadata.ToJson());

                //MINDRE_INTERIOR_VEDLEGG_FOTO_DYNTAB

                arr = GetDataGridJasonMetadata(context,
                                                "MINDRE_INTERIOR_VEDLEGG_FOTO_DYNTAB",
                                                "MINDRE_INTERIOR_VEDLEGG_FOTO_BESKRIV",
                                                FotoFieldName.Tittel,
                                                row,
                                                exif);

                if (arr.HasValues) metaDataArray.Merge(arr);
            }

            return metaDataArray;
        }

        //Felles metadata for alle attachementstype som ligger i vedleggsmappene til seksjonen Arktitektur, teknologi og produksjon og Prosesser>teknologi og produksjon 
        public JArray GetMetadataForArkitekturTeknologiOgProduksjonProsesserTeknologiProduksjon(IActionContext context, string value, string attachementtype, IFieldIdentificator row, string exif)
        {
            // Section method for the PROSESSER folders, following the same administrator, type and
            // grid steps.
            JArray metaDataArray = new JArray();
            JArray arr = new JArray();

            MetaData metadata;
            metaDataArray.Merge(AddMetadataFromAdministator(value));

            Log.Debug("Attachementtpe = " + attachementtype);
            if (attachementtype == ILLUSTRASJON)
            {
                metadata = new MetaData(FotoFieldName.Emneord, "add", ILLUSTRASJON);
                metaDataArray.Add(metadata.ToJson());


                arr = GetDataGridJasonMetadata(context,
                                                "PROSESSER_VEDLEGG_ILLUSTRASJONER_DYNTAB",
                                                "PROSESSER_VEDLEGG_ILLUSTRASJONER_BESKRIV",
                                                FotoFieldName.Tittel,
                                                row,
                                                exif);

                if (arr.HasValues) metaDataArray.Merge(arr);

            }

            if (attachementtype == FOTO)
            {
                metadata = new MetaData(FotoFieldName.Emneord, "add", FOTO);
                metaDataArray.Add(metadata.ToJson());

                //PROSESSER_VEDLEGG_FOTO_DYNTAB

                arr = GetDataGridJasonMetadata(context,
                                                "PROSESSER_VEDLEGG_FOTO_DYNTAB",
                                                "PROSESSER_VEDLEGG_FOTO_BESKRIV",
                                                FotoFieldName.Tittel,
                                                row,
                                                exif);

                if (arr.HasValues) metaDataArray.Merge(arr);
            }

            return metaDataArray;
        }

        //Felles metadata for alle attachementstype som ligger i vedleggsmappene til seksjonen Arktitektur, teknologi og produksjon og MINDRE_ARKITEKTUR
        public JArray GetMetadataForArkitekturTeknologiOgProduksjonMindreEndringerProsesserTeknologiOgProduksjon(IActionContext context, string value, string attachementtype, IFieldIdentificator row, string exif)
        {
            // Section method for the MINDRE_ARKITEKTUR folders, with the same steps and its own
            // grid and column names.
            JArray metaDataArray = new JArray();
            JArray arr = new JArray();

            MetaData metadata;
            metaDataArray.Merge(AddMetadataFromAdministator(value));

            Log.Debug("Attachementtpe = " + attachementtype);
            if (attachementtype == ILLUSTRASJON)
            {
                metadata = new MetaData(FotoFieldName.Emneord, "add", ILLUSTRASJON);
                metaDataArray.Add(metadata.ToJson());


                arr = GetDataGridJasonMetadata(context,
                                                "MINDRE_ARKITEKTUR_VEDLEGG_ILLUSTRASJONER_DYNTAB",
                                                "MINDRE_ARKITEKTUR_VEDLEGG_ILLUSTRASJONER_BESKRIV",
                                                FotoFieldName.Tittel,
                                                row,
                                                exif);

                if (arr.HasValues) metaDataArray.Merge(arr);

            }

            if (attachementtype == FOTO)
            {
                metadata = new MetaData(FotoFieldName.Emneord, "add", FOTO);
                metaDataArray.Add(metadata.ToJson());

                //MINDRE_ARKITEKTUR_VEDLEGG_FOTO_DYNTAB

                arr = GetDataGridJasonMetadata(context,
                                                "MINDRE_ARKITEKTUR_VEDLEGG_FOTO_DYNTAB",
                                                "MINDRE_ARKITEKTUR_VEDLEGG_FOTO_BESKRIV",
                                                FotoFieldName.Tittel,
                                                row,
                                                exif);

                if (arr.HasValues) metaDataArray.Merge(arr);
            }

            return metaDataArray;
        }

        //Felles metadata for alle attachementstype som ligger i vedleggsmappene til seksjonen Tilstand

        public JArray GetMetadataForTilstand(IActionContext context, string value, string attachementtype, IFieldIdentificator row, string exif)
        {
            // Section method for the TILSTAND folders; it writes no debug line with the attachment
            // type, but the steps are otherwise the same.
            JArray metaDataArray = new JArray();
            JArray arr = new JArray();



            MetaData metadata;
            metaDataArray.Merge(AddMetadataFromAdministator(value));

            // Matching Illustrasjoner adds the type Emneord and reads the TILSTAND illustration
            // grid column as Tittel.
            if (attachementtype == ILLUSTRASJON)
            {
                metadata = new MetaData(FotoFieldName.Emneord, "add", ILLUSTRASJON);
                metaDataArray.Add(metadata.ToJson());

                arr = GetDataGridJasonMetadata(context,
                                                "TILSTAND_VEDLEGG_ILLUSTRASJONER_DYNTAB",
                                                "TILSTAND_VEDLEGG_ILLUSTRASJONER_BESKRIV",
                                                FotoFieldName.Tittel,
                                                row,
                                                exif);

                if (arr.HasValues) metaDataArray.Merge(arr);

            }

            if (attachementtype == FOTO)
            {
                metadata = new MetaData(FotoFieldName.Emneord, "add", FOTO);
                metaDataArray.Add(metadata.ToJson());

                //TILSTAND_VEDLEGG_FOTO_DYNTAB

                arr = GetDataGridJasonMetadata(context,
                                                "TILSTAND_VEDLEGG_FOTO_DYNTAB",
                                                "TILSTAND_VEDLEGG_FOTO_BESKRIV",
                                                FotoFieldName.Tittel,
                                                row,
                                                exif);

                if (arr.HasValues) metaDataArray.Merge(arr);
            }

            return metaDataArray;
        }

        //Felles metadata for alle attachementstype som ligger i vedleggsmappene til seksjonen Kontekst og betydning i underseksjonen Anlegget i landskapet
        public JArray GetMetadataForKontekstOgBetydningAnleggetILandskapet(IActionContext context, string value, string attachementtype, IFieldIdentificator row, string exif)
        {
            // Section method for the ANLEGG_VEDLEGG folders, which are separate from the
            // ANLEGG_Illustrasjoner and ANLEGG_Foto grids read by
            // GetMetadataForAnleggVedleggAnlegg.
            JArray metaDataArray = new JArray();
            JArray arr = new JArray();

            MetaData metadata;
            metaDataArray.Merge(AddMetadataFromAdministator(value));

            Log.Debug("Attachementtpe = " + attachementtype);
            if (attachementtype == ILLUSTRASJON)
            {
                metadata = new MetaData(FotoFieldName.Emneord, "add", ILLUSTRASJON);
                metaDataArray.Add(metadata.ToJson());


                arr = GetDataGridJasonMetadata(context,
                                                "ANLEGG_VEDLEGG_ILLUSTRASJONER_DYNTAB",
                                                "ANLEGG_VEDLEGG_ILLUSTRASJONER_BESKRIV",
                                                FotoFieldName.Tittel,
                                                row,
                                                exif);

                if (arr.HasValues) metaDataArray.Merge(arr);

            }

            if (attachementtype == FOTO)
            {
                metadata = new MetaData(FotoFieldName.Emneord, "add", FOTO);
                metaDataArray.Add(metadata.ToJson());

                //ANLEGG_VEDLEGG_FOTO_DYNTAB

                arr = GetDataGridJasonMetadata(context,
                                                "ANLEGG_VEDLEGG_FOTO_DYNTAB",
                                                "ANLEGG_VEDLEGG_FOTO_BESKRIV",
                                                FotoFieldName.Tittel,
                                                row,
                                                exif);

                if (arr.HasValues) metaDataArray.Merge(arr);
            }

            return metaDataArray;
        }

        //Felles metadata for alle attachementstype som ligger i vedleggsmappene til seksjonen Tiltak og underseksjonen Beskrivelse av tiltak
        public JArray GetMetadataForTiltakBeskrivelseAvTiltak(IActionContext context, string value, string attachementtype, IFieldIdentificator row,  string exif)
        {
            // Section method for the TILTAK_BESK folders, using the same administrator, type and
            // grid steps.
            JArray metaDataArray = new JArray();
            JArray arr = new JArray();

          

            MetaData metadata;
            metaDataArray.Merge(AddMetadataFromAdministator(value));

            Log.Debug("Attachementtpe = " + attachementtype);
            if (attachementtype == ILLUSTRASJON)
            {
                metadata = new MetaData(FotoFieldName.Emneord, "add", ILLUSTRASJON);
                metaDataArray.Add(metadata.ToJson());


                arr = GetDataGridJasonMetadata(context, 
                                                "TILTAK_BESK_VEDLEGG_ILLUSTRASJONER_DYNTAB", 
                                                "TILTAK_BESK_VEDLEGG_ILLUSTRASJONER_BESKRIV", 
                                                FotoFieldName.Tittel, 
                                                row, 
                                                exif);

                if (arr.HasValues) metaDataArray.Merge(arr);
                
            }

            if (attachementtype == FOTO)
            {
                metadata = new MetaData(FotoFieldName.Emneord, "add", FOTO);
                metaDataArray.Add(metadata.ToJson());

                arr = GetDataGridJasonMetadata(context, 
                                                "TILTAK_BESK_VEDLEGG_FOTO_DYNTAB", 
                                                "TILTAK_BESK_VEDLEGG_FOTO_BESKRIV", 
                                                FotoFieldName.Tittel, 
                                                row, 
                                                exif);

                if (arr.HasValues) metaDataArray.Merge(arr);
            }

            return metaDataArray;
        }

        //Felles metadata for alle attachementstype som ligger i vedleggsmappene til seksjonen Tiltak og underseksjonen Uventede funn
        public JArray GetMetadataForTiltakUventedeFunn(IActionContext context, string value, string attachementtype, IFieldIdentificator row, string exif)
        {
            // Section method for the TILTAK_UVENTET folders, with the same steps and its own grid
            // and column names.
            JArray metaDataArray = new JArray();
            JArray arr = new JArray();



            MetaData metadata;
            metaDataArray.Merge(AddMetadataFromAdministator(value));

            Log.Debug("Attachementtpe = " + attachementtype);
            if (attachementtype == ILLUSTRASJON)
            {
                metadata = new MetaData(FotoFieldName.Emneord, "add", ILLUSTRASJON);
                metaDataArray.Add(metadata.ToJson());

                arr = GetDataGridJasonMetadata(context, 
                                                "TILTAK_UVENTET_VEDLEGG_ILLUSTRASJONER_DYNTAB", 
                                                "TILTAK_UVENTET_VEDLEGG_ILLUSTRASJONER_BESKRIV", 
                                                FotoFieldName.Tittel, 
                                                row, 
                                                exif);

                if (arr.HasValues) metaDataArray.Merge(arr);
            }

            if (attachementtype == FOTO)
            {
                metadata = new MetaData(FotoFieldName.Emneord, "add", FOTO);
                metaDataArray.Add(metadata.ToJson());

                arr = GetDataGridJasonMetadata(context, 
                                                "TILTAK_UVENTET_VEDLEGG_FOTO_DYNTAB", 
                                                "TILTAK_UVENTET_VEDLEGG_FOTO_BESKRIV", 
                                                FotoFieldName.Tittel, 
                                                row, 
                                                exif);

                if (arr.HasValues) metaDataArray.Merge(arr);
            }

            return metaDataArray;
        }

        //Felles metadata for alle attachementstype som ligger i vedleggsmappene til seksjonen Tiltak og underseksjonen Rehabilitering av eldre dammer
        public JArray GetMetadataForTiltakRehabiliteringAvEldreDammer(IActionContext context, string value, string attachementtype, IFieldIdentificator row, string exif)
        {
            // Section method for the TILTAK_DAM folders, with the same steps and its own grid and
            // column names.
            JArray metaDataArray = new JArray();
            JArray arr = new JArray();



            MetaData metadata;
            metaDataArray.Merge(AddMetadataFromAdministator(value));

            Log.Debug("Attachementtpe = " + attachementtype);
            if (attachementtype == ILLUSTRASJON)
            {
                metadata = new MetaData(FotoFieldName.Emneord, "add", ILLUSTRASJON);
                metaDataArray.Add(metadata.ToJson());

                arr = GetDataGridJasonMetadata(context,
                                                "TILTAK_DAM_VEDLEGG_ILLUSTRASJONER_DYNTAB",
                                                "TILTAK_DAM_VEDLEGG_ILLUSTRASJONER_BESKRIV",
                                                FotoFieldName.Tittel,
                                                row,
                                                exif);

                if (arr.HasValues) metaDataArray.Merge(arr);

            }

            if (attachementtype == FOTO)
            {
                metadata = new MetaData(FotoFieldName.Emneord, "add", FOTO);
                metaDataArray.Add(metadata.ToJson());

                arr = GetDataGridJasonMetadata(context,
                                                "TILTAK_DAM_VEDLEGG_FOTO_DYNTAB",
                                                "TILTAK_DAM_VEDLEGG_FOTO_BESKRIV",
                                                FotoFieldName.Tittel,
                                                row,
                                                exif);

                if (arr.HasValues) metaDataArray.Merge(arr);
            }

            return metaDataArray;
        }
        #region Various methods

        /// <summary>
        /// Reads one cell of a grid and returns at most one entry. The operation and text depend on
        /// the target: Emneord gives "add" with the bare value; Caption gives "append", with a
        /// leading ", " when exif contains "Subject" and a trailing " \n"; Tittel gives "append"
        /// with a trailing space; any other target gives "append" with the bare value. An empty
        /// array means no column or no text.
        /// </summary>
        private Newtonsoft.Json.Linq.JArray GetDataGridJasonMetadata(IActionContext context, string gridname, string fieldname, int fotowareFieldname, IFieldIdentificator row, string exif)
        {
            Newtonsoft.Json.Linq.JArray array = new Newtonsoft.Json.Linq.JArray();

            // The grid is looked up by name on the document and cast to IRowContainer; the column
            // is then resolved inside that container, not on the whole document.
            IRowContainer rows = (IRowContainer)context.Document.GetFieldWithName(gridname);
            eDocument.Controls.Field filebox = rows.GetFieldWithName(fieldname);
            Log.Debug("GetDataGridJasonMetadata: Filebox  = " + filebox);


            List<byte[]> fileContent = new List<byte[]>();

            // A null column returns an empty array without logging the value.
            if (filebox != null)
            {
                Log.Debug("GetDataGridJasonMetadata: filtype =  " + filebox.FieldType.Name);
                // The cell text comes from GetValue for the given row, so check-box columns yield
                // comma-joined option Names and choice columns yield the first selected option.
                string value = GetValue(context, filebox, row);
                if (!String.IsNullOrEmpty(value))
                {
                    Log.Debug(fieldname + " = " + value);

                    
                    // "append" with the unchanged value is the default; the branches below replace
                    // it for the targets they handle.
                    MetaData metadata = new MetaData(fotowareFieldname, "append", value);
                    // Emneord uses "add" and keeps the value unchanged, with no separator or
                    // trailing space.
                    if (fotowareFieldname == FotoFieldName.Emneord)
                    {
                        Log.Debug(fieldname + " = " + value);
                        metadata = new MetaData(fotowareFieldname, "add", value);
                    }

                    // Caption example: value "Stue" with exif "Subject: x" becomes ", Stue \n";
                    // without "Subject" it becomes "Stue \n".
                    if (fotowareFieldname == FotoFieldName.Caption)
                    {

                        if (exif.Contains("Subject"))
                        {
                            value = ", " + value;
                        }
                        value = value + " \n";
                        metadata = new MetaData(fotowareFieldname, "append", value );
                    }
                    Log.Debug("exif: " + exif);
                    // Tittel gets one trailing space, e.g. "Oversikt" becomes "Oversikt ".
                    if (fotowareFieldname == FotoFieldName.Tittel)
                    {
                        value = value +" ";
                        Log.Debug(fieldname + " = " + value);
                        metadata = new MetaData(fotowareFieldname, "append", value); 
                    }
                    


                    // Only one entry is added per call, whichever branch built it last.
                    array.Add(metadata.ToJson());



                }
                else
                {
                    Log.Debug("GetDataGridJasonMetadata: " + fieldname + " = NO VALUE");
                }
                Log.Debug("GetDataGridJasonMetadata: row value: " + value);    
            }
            return array;
        }

        //Panelet ligger inne i et panel
        private Newtonsoft.Json.Linq.JArray GetPanelInPanelJasonMetadata(IActionContext context, string firstpanelname, string secondpanelname, string fieldname, int fotowareFieldname, IFieldIdentificator panelrow, string exif)
        {
            // Reads a field from a panel nested in another panel, using panelrow to choose the
            // row. Compared with the panel helper, it adds an "R" prefix for room Location and
            // writes a room Caption as ", Rom " followed by the value.
            Newtonsoft.Json.Linq.JArray array = new Newtonsoft.Json.Linq.JArray();


            // Both panels are looked up by name and cast to IRowContainer; the field itself is
            // resolved only on the second panel.
            IRowContainer firstpanel = (IRowContainer)context.Document.GetFieldWithName(firstpanelname);
            IRowContainer secondpanel = (IRowContainer)context.Document.GetFieldWithName(secondpanelname);

            eDocument.Controls.Field field = secondpanel.GetFieldWithName(fieldname);

           
            // A missing field logs NO FIELD and returns an empty array.
            if (field != null)
            {
                // panelrow must identify a row of the nested panel, since GetValue reads the field
                // at that row.
                string value = GetValue(context, field, panelrow);
                if (!String.IsNullOrEmpty(value))
                {


                    // The default "append" entry stays in use for any target the branches below do
                    // not match.
                    MetaData metadata = new MetaData(fotowareFieldname, "append", value);

                    if (fotowareFieldname == FotoFieldName.Emneord)
                    {
                        Log.Debug(fieldname + " = " + value);
                        metadata = new MetaData(fotowareFieldname, "add", value);

                    }
                    // INTERIOR_ROM_NR as Caption ignores exif: "12" becomes ", Rom 12".
                    if (fotowareFieldname == FotoFieldName.Caption && fieldname == "INTERIOR_ROM_NR")
                    {
                        value = ", Rom " + value;
                        Log.Debug(fieldname + " = " + value);
                        metadata = new MetaData(fotowareFieldname, "append", value);
                    }
                    else if (fotowareFieldname == FotoFieldName.Caption)
                    {
                        // Other Caption fields get a leading ", " when exif contains "Subject",
                        // then a trailing " \n".
                        if (exif.Contains("Subject"))
                        {
                            value = ", " + value;
                        }
                        value = value + " \n";
                        Log.Debug(fieldname + " = " + value);
                        metadata = new MetaData(fotowareFieldname, "append", value);
                    }

                    // Room Location: "12" becomes "R12", and ", R12" when exif contains "Subject";
                    // other fields sent to Location keep the default entry.
                    if (fotowareFieldname == FotoFieldName.Location && fieldname == "INTERIOR_ROM_NR")
                    {
                        value = "R" + value;
                        if (exif.Contains("Subject"))
                        {
                            value = ", " + value;
                        }
                        Log.Debug(fieldname + " = " + value);
                        metadata = new MetaData(fotowareFieldname, "append", value);
                    }

                    // Tittel gets a trailing space, as in the grid helper.
                    if (fotowareFieldname == FotoFieldName.Tittel)
                    {
                        value = value + " ";
                        Log.Debug(fieldname + " = " + value);
                        metadata = new MetaData(fotowareFieldname, "append", value);
                    }

                    // Exactly one entry is added when the value is non-empty.
                    array.Add(metadata.ToJson());

                }
                else
                {
                    Log.Debug(fieldname + " = NO VALUE");
                }
                Log.Debug("row value: " + value);
            }
            else
            {
                // The field was not found on the nested panel.
                Log.Debug(fieldname + " = NO FIELD");
            }
            return array;
        }


        /// <summary>
        /// Reads one panel field and returns at most one entry. When panelrow is null, the first
        /// row of the named panel is used, so single-row panels need no row argument. Kommune and
        /// Fylke get a leading ", " when exif contains "Comment"; floor numbers get "Etasje " for
        /// Caption and "E" for Location.
        /// </summary>
        private Newtonsoft.Json.Linq.JArray GetPanelJasonMetadata(IActionContext context, string panelnavn, string fieldname, int fotowareFieldname, IFieldIdentificator panelrow, string exif)
        {

            Newtonsoft.Json.Linq.JArray array = new Newtonsoft.Json.Linq.JArray();

            // The panel is only used to find a default row; it is cast to IRowContainer before
            // that.
            IRowContainer panel = (IRowContainer)context.Document.GetFieldWithName(panelnavn);

            // Get the row. Select the one that is suppose to be used for rendering.
            if (panelrow == null)
                panelrow = panel.GetRows(context.CoreModel, null).FirstOrDefault();

            // The field is resolved on the whole document by name, and the row chosen above
            // decides which panel instance's value is read.
            eDocument.Controls.Field field = context.Document.GetFieldWithName(fieldname);

           
            if (field != null)
            {
                // If the panel has no rows, FirstOrDefault yields null and that null row is passed
                // on to GetValue.
                string value = GetValue(context, field, panelrow);
                if (!String.IsNullOrEmpty(value))
                {

                    MetaData metadata = new MetaData(fotowareFieldname, "append", value);

                    // Example: Kommune "Oslo" with exif containing "Comment" gives ", Oslo";
                    // without it, "Oslo".
                    if (fotowareFieldname == FotoFieldName.Kommune || fotowareFieldname == FotoFieldName.Fylke )
                    {
                        if(exif.Contains("Comment"))
                        {
                            value = ", " + value;
                        }
                        metadata = new MetaData(fotowareFieldname, "append", value);
                    }


                    // Emneord replaces the entry with "add" and the unchanged value.
                    if (fotowareFieldname == FotoFieldName.Emneord)
                    {
                        Log.Debug(fieldname + " = " + value);
                        metadata = new MetaData(fotowareFieldname, "add", value);
                    }
                    // Floor Caption: "3" becomes "Etasje 3", and "\nEtasje 3" when exif contains
                    // "Comment".
                    if (fotowareFieldname == FotoFieldName.Caption && fieldname == "INTERIOR_ETG_NR")
                    {
                        value = "Etasje " + value;
                        if (exif.Contains("Comment"))
                        {
                            value = "\n" + value;
                        }
                        Log.Debug(fieldname + " = " + value);
                        metadata = new MetaData(fotowareFieldname, "append", value);
                    }
                    else if (fotowareFieldname == FotoFieldName.Caption)
                    {
                        // Other Caption fields get a leading "\n" when exif contains "Comment",
                        // otherwise a trailing " \n", so the newline lands on only one side.
                        if (exif.Contains("Comment"))
                        {
                            value = "\n" + value;
                        }
                        else
                        {
                            value = value + " \n";
                        }
                        Log.Debug(fieldname + " = " + value);
                        metadata = new MetaData(fotowareFieldname, "append", value);
                    }

                    // Floor Location: "3" becomes "E3", and ", E3" when exif contains "Subject";
                    // this branch checks "Subject", while the Caption branches check "Comment".
                    if (fotowareFieldname == FotoFieldName.Location && fieldname == "INTERIOR_ETG_NR")
                    {
                        value = "E" + value;
                        if (exif.Contains("Subject"))
                        {
                            value = ", " + value;
                        }
                        Log.Debug(fieldname + " = " + value);
                        metadata = new MetaData(fotowareFieldname, "append", value);
                    }

                    // Tittel gets a trailing space, e.g. "Kraftverk" becomes "Kraftverk ".
                    if (fotowareFieldname == FotoFieldName.Tittel)
                    {
                        value = value + " ";
                        Log.Debug(fieldname + " = " + value);
                        metadata = new MetaData(fotowareFieldname, "append", value);
                    }

                    // Only the last assigned entry is added, so exactly one entry results from a
                    // non-empty value.
                    array.Add(metadata.ToJson());

                }
                else
                {
                    Log.Debug(fieldname + " = NO VALUE");
                }
                Log.Debug("row value: " + value);
            }
            else
            {
                Log.Debug(fieldname + " = NO FIELD");
            }
            return array;
        }

        
        /// <summary>
        /// Returns one JObject for a choice field, using the Caption of its first selected option
        /// read at a null row. An empty JObject means the field is missing, is not an
        /// IChoiceControl, or has no selection, so callers must test HasValues.
        /// </summary>
        private Newtonsoft.Json.Linq.JObject GetJasonMetadataForAnleggsType(IActionContext context, string fieldname, int fotowareFieldname, string exif)
        {

            eDocument.Controls.Field field = context.Document.GetFieldWithName(fieldname);
            string value = "";

            if (field != null)
            {
                // A field that is not an IChoiceControl leaves value empty and yields an empty
                // JObject, since GetValue is not consulted here.
                IChoiceControl choice = field as IChoiceControl;
                if (choice != null)
                {
                    // IsEmpty is checked first so that indexing [0] only runs when at least one
                    // option is selected.
                    if (!choice.IsEmpty(context.CoreModel, null))
                        value = choice.GetSelectedOptions(context.CoreModel, null)[0].Caption;
                }
                

                if (!String.IsNullOrEmpty(value))
                {
                    Log.Debug(fieldname + " = " + value);
                    MetaData metadata = new MetaData(fotowareFieldname, "append", value);
                    
                    if (fotowareFieldname ==  FotoFieldName.Emneord)
                    {
                        var x = "add";
                        Log.Debug(fieldname + " = " + value);
                        metadata = new MetaData(fotowareFieldname, x, value);
                    }
                    
                    // Returns directly with one entry; the fallback below covers every case
                    // without a value.
                    return metadata.ToJson();

                }
                else
                {
                    Log.Debug(fieldname + " = NO VALUE");
                }
            }
            else
            {
                Log.Debug(fieldname + " = NO FIELD");
            }
            // An empty JObject signals no value to the caller.
            return new Newtonsoft.Json.Linq.JObject();
        }

        //Hente objektene ved å telle hvor mange som er i seksjonen
        private Newtonsoft.Json.Linq.JArray GetObjekterJasonMetadata(IActionContext context, string panelnavn, string fieldname, int fotowareFieldname, string exif)
        {


            // Produces one entry per object in the "Objekter" section group that has a value. For
            // each group row, it builds a FieldIdentificator from the row string, takes the first
            // row of the named panel inside that object, and reads the field at that row. For
            // choice fields the selected option's Caption replaces the Name that GetValue returns.
            Newtonsoft.Json.Linq.JArray array = new Newtonsoft.Json.Linq.JArray();

            // The section is looked up by name and cast with as to SectionGroup.
            SectionGroup objektSection = context.Document.GetFirstSectionWithName("Objekter") as SectionGroup;
            // GetGroupRows returns a string per object row; an empty list yields an empty array.
            List<string> sections = objektSection.GetGroupRows(context.CoreModel, null);
            foreach (var section in sections)
            {
                // Wrapping the row string in a FieldIdentificator scopes the panel lookup to that
                // one object.
                FieldIdentificator objekt = new eDocument.Core.Model.FieldIdentificator(section);

                IRowContainer panel = (IRowContainer)context.Document.GetFieldWithName(panelnavn);
                // Only the first panel row within each object is read; further rows in the same
                // object are ignored.
                IFieldIdentificator panelrow = panel.GetRows(context.CoreModel, objekt).FirstOrDefault();

                eDocument.Controls.Field field = context.Document.GetFieldWithName(fieldname);
                // GetValue is called before the choice check, so non-choice fields keep its result
                // and check-box lists keep their comma-joined Names.
                string value = GetValue(context, field, panelrow);

                // When the field is a choice with a selection, the Caption of its first selected
                // option overwrites the value; an empty choice keeps the GetValue result.
                IChoiceControl choice = field as IChoiceControl;
                if (choice != null)
                {
                    if (!choice.IsEmpty(context.CoreModel, panelrow))
                        value = choice.GetSelectedOptions(context.CoreModel, panelrow)[0].Caption;
                }

                // Objects with no value add nothing, so the array can be shorter than the object
                // count.
                if (!String.IsNullOrEmpty(value))
                {
                    MetaData metadata = new MetaData(fotowareFieldname, "append", value);
                    if (fotowareFieldname == FotoFieldName.Emneord)
                    {
                        Log.Debug(fieldname + " = " + value);
                        metadata = new MetaData(fotowareFieldname, "add", value);
                    }

                    // Caption: a leading "\n" when exif contains "Comment", otherwise a trailing "
                    // \n".
                    if (fotowareFieldname == FotoFieldName.Caption )
                    {
                        if (exif.Contains("Comment"))
                        {
                            value = "\n" + value;
                        }
                        else
                        {
                            value = value + " \n";
                        }
                        Log.Debug(fieldname + " = " + value);
                        metadata = new MetaData(fotowareFieldname, "append", value);
                    }
                   
                    array.Add(metadata.ToJson());

                }
                else
                {
                    Log.Debug(fieldname + " = NO VALUE");
                }
            }

            // Entries follow the order of the section's group rows.
            return array;
        }
        #endregion
        //Felles metode for å hente verdier 
        private static string GetValue(IActionContext context, eDocument.Controls.Field field, IFieldIdentificator row)
        {
            // Resolves a field's text at a row. A CheckBoxList gives each selected option's Name
            // followed by a comma, e.g. "A,B,". Other choice controls give the first selected
            // option, its Caption when the field's Caption is "Anleggstype" and otherwise its
            // Name. Any other field gives GetStringValue. An empty selection gives "".
            string value = "";
            var choice = field as IChoiceControl;
            // The CheckBoxList test runs before the IChoiceControl test, so a check-box list is
            // never reduced to its first option.
            var cblist = field as CheckBoxList;
            // This returns even when nothing is selected, giving "" rather than falling through to
            // GetStringValue.
            if (cblist != null)
            {
                var options = cblist.GetSelectedOptions(context.CoreModel, row);
                if (options != null && options.Length > 0)
                {
                    foreach (var option in options)
                    {
                        Log.Debug("option.Name=" + option.Name);
                        // Every selected Name is followed by a comma, so two options "A" and "B"
                        // give "A,B," including the trailing comma.
                        value = value + option.Name + ",";
                      
                    }
                }
                return value;
            }

            if (choice != null)
            {
                // The branch is chosen by the field's Caption, not its Name, so a different field
                // captioned "Anleggstype" also returns option Captions.
                if (field.Caption == "Anleggstype")
                {
                    if (!choice.IsEmpty(context.CoreModel, row))
                        value = choice.GetSelectedOptions(context.CoreModel, row)[0].Caption;
                }
                else
                {
                    // For other choice fields, the first selected option's Name is returned;
                    // IsEmpty guards the [0] index.
                    if (!choice.IsEmpty(context.CoreModel, row))
                        value = choice.GetSelectedOptions(context.CoreModel, row)[0].Name;
                }
                return value;
            }

            
            
            // Reached only by fields that are neither CheckBoxList nor IChoiceControl; the result
            // is passed on unchanged, so callers test it with IsNullOrEmpty.
            return field.GetStringValue(context.CoreModel, row);
        }



    }
}
