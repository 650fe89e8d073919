using System;
using System.Collections.Generic;
using MongoDB.Bson;
using MongoDB.Driver;
using Newtonsoft.Json.Linq;
using Common.Logging;
using eDocument.Core.Actions;
using eDocument.Core.Dsl;

namespace eDocument.Server.BLL.Processing.Actions {
	/// <summary>
	/// Requires a JsonResponseItem. It is hidden from selection and runs locally, because
	/// TransferToRemoteServer is false.
	/// </summary>
	[ActionAttribute(new Type[] { typeof(JsonResponseItem) }, IsSendAction = true, Caption = "Persist to MongoDB", TransferToRemoteServer = false, IsHidden = true)]
	[DslAttribute( "mongo" )]
	class SaveToMongoDb : IAction {
		private static readonly ILog Log = LogManager.GetLogger( typeof(SaveToMongoDb).FullName );

		[ActionProperty( IsRequired = true, Description = "Required. The connection string against the mongo database.")]
		[DslAttribute( "at" )]
		public string ConnectionString { get; set; }

		[ActionProperty( IsRequired = true, Description = "Required. The name of the mongo database to insert data into.")]
		[DslAttribute( "using" )]
		public string Database { get; set; }

		[ActionProperty( IsRequired = false, Description = "Optional. The name of the collection to insert documents into. If omitted, the formId is used as the collection name." )]
		[DslAttribute( "into" )]
		public string Collection { get; set; }

		public async System.Threading.Tasks.Task<Result> Execute( IActionContext context ) {
			// The client connects on the first command it sends.
			MongoClient mongo = new MongoClient( ConnectionString );
			{
				Log.DebugFormat( "Connected to {0}", ConnectionString );

				// Only a null Collection falls back to the formId, so an empty string stays empty
				// and the action fails on the next line.
				String collection = Collection ?? context.Template.FormId;
				if ( string.IsNullOrEmpty( collection ) ) return Result.FailedFormat( "Collection not specified and formId for template '{0}' not set. Specify either a collection name in the action or set a formId for the template.", context.Template.Name );
				// A name that starts with a digit gets a prefix, for example formId "701660"
				// becomes "form_701660".
				if ( System.Text.RegularExpressions.Regex.IsMatch( collection, @"^\d" ) )
					collection = collection.Insert( 0, "form_" );

				Log.DebugFormat( "Using collection {0}", collection );

				// Note: We are assuming that the response-item is a string representing JSON-data
				byte[] jsonData = context.GetResponseItem<JsonResponseItem>().GetData( context );
				Log.DebugFormat( "Got JSON response item: {0}", jsonData );

				// The bytes are decoded as UTF-8 before parsing.
				await mongo.GetDatabase( Database ).GetCollection<BsonDocument>( collection ).InsertOneAsync( ToDocument( System.Text.Encoding.UTF8.GetString( jsonData ) ) );
				return Result.SuccessFormat( "Inserted document into database '{0}', collection '{1}'.", Database, collection );
			}
		}


		// Converts a JSON object string into a BsonDocument, recursing through nested objects and
		// arrays. JObject.Parse throws if the top level is not an object.
		internal static BsonDocument ToDocument( string json ) {
			JTokenReader reader = new JTokenReader( JObject.Parse( json ) );
			BsonDocument document = new BsonDocument();
			// The first Read reaches StartObject and the second reaches the first PropertyName. An
			// empty object "{}" leaves the reader on EndObject, and no property is read.
			reader.Read();
			reader.Read();
			while ( reader.TokenType != Newtonsoft.Json.JsonToken.EndObject && ReadProperty( document, reader ) ) ;
			return document;
		}

		private static bool ReadProperty( BsonDocument document, Newtonsoft.Json.JsonReader reader ) {
			if ( reader.TokenType != Newtonsoft.Json.JsonToken.PropertyName ) throw new InvalidOperationException( "Expected tokenType to be PropertyName, but was " + reader.TokenType );
			string key = reader.Value.ToString();
			reader.Read();
			document[key] = GetPropertyValue( reader );
			// Moves past the value, which is the closing token when the value is an object or
			// array, onto the next PropertyName or EndObject.
			reader.Read();
			return reader.TokenType != Newtonsoft.Json.JsonToken.EndObject;
		}

		private static BsonValue GetPropertyValue( Newtonsoft.Json.JsonReader reader ) {
			if ( reader.TokenType == Newtonsoft.Json.JsonToken.StartObject ) {
				BsonDocument subDocument = new BsonDocument();
				reader.Read();
				while ( reader.TokenType != Newtonsoft.Json.JsonToken.EndObject && ReadProperty( subDocument, reader ) ) ;
				return subDocument;
			}
			if ( reader.TokenType == Newtonsoft.Json.JsonToken.StartArray ) {
				List<BsonValue> items = new List<BsonValue>();
				reader.Read();
				// The loop checks for EndArray before each item, so an empty array "[]" yields
				// no items.
				while ( reader.TokenType != Newtonsoft.Json.JsonToken.EndArray ) {
					items.Add( GetPropertyValue( reader ) );
					reader.Read();
				}
				return new BsonArray( items );
			}
			// Scalars are returned as the reader's value, such as a string, long, double, bool or
			// null.
			return BsonValue.Create( reader.Value );
		}
	}
}
