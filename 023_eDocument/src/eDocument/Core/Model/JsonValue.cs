/*
 * Stores model values in a JObject as small {v, h} entries whose protection follows an access
 * level. NoAccess values are encrypted with a fresh symmetric key wrapped by the RSA key, and
 * their property name is replaced by an HMAC. ReadAccess values stay readable but carry an HMAC,
 * and WriteAccess values are stored plain. Every HMAC is keyed with the exported RSA key and
 * prefixed with a model salt from WriteSalt, SetSalt or ReadSalt, so the salt must be set before
 * any other entry is written or read. While a salt is set, top-level writes are recorded; Lock
 * stores that record as one encrypted entry, and Unlock replays it and rejects any top-level
 * property it cannot account for.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using eDocument.Controls;
using eDocument.Controls.Calculation;
using eDocument.DOM;
using eDocument.Core.Fluent;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace eDocument.Core.Model
{
    public class JsonValue
    {
        /// <summary>
        /// Target object; entries are written into and read from it directly, so the caller's
        /// JObject is changed in place.
        /// </summary>
        private readonly JObject _jObject;
        /// <summary>
        /// Used both to wrap symmetric keys and, through its blob exported with private parameters,
        /// as the HMAC key, so it must hold a private key.
        /// </summary>
        private readonly RSACryptoServiceProvider _privateKey;
        /// <summary>
        /// Model salt prefixed to every HMAC input; null until one of the salt methods runs.
        /// </summary>
        private string _salt;
        /// <summary>
        /// Passed on to tamper exceptions; Unlock overwrites it with the flag stored in the lock
        /// entry.
        /// </summary>
        private bool _debug;
        /// <summary>
        /// Stored (hashed) name of the salt entry, which Unlock adds to the allowed property names.
        /// </summary>
        private string _saltName;
        /// <summary>
        /// Logical name of the lock entry; being written as NoAccess, it is stored under its HMAC,
        /// not under this literal.
        /// </summary>
        private const string LockName = "____lock";
        /// <summary>
        /// Marker property written inside a field object when the field is locked; reading it back
        /// relocks InputField instances.
        /// </summary>
        internal const string META_ISLOCKED = "___lk";
        /// <summary>
        /// Property skipped when reading a field object's extra properties.
        /// </summary>
        private const string PROPS = "p";
        /// <summary>
        /// Literal key of the value inside a field or group object.
        /// </summary>
        private const string VALUE = "value";
        /// <summary>
        /// Prefix placed before the entry name in tamper messages; set for the nested reader of a
        /// field.
        /// </summary>
        private string _fieldInfo;
        private const bool LOCK_FIELD_PROPS = false;

        /// <summary>
        /// NoAccess encrypts the value and hashes the name and adds an HMAC, ReadAccess keeps the
        /// value readable with an HMAC, and WriteAccess stores it plain.
        /// </summary>
        public enum AccessLevel
        {
            NoAccess,
            ReadAccess,
            WriteAccess
        }

        /// <summary>
        /// Top-level entries written while a salt is set, keyed by name; Dictionary.Add throws if
        /// the same name is written twice in that state. Lock serializes its values.
        /// </summary>
        private Dictionary<string, WrittenValue> _written = new Dictionary<string, WrittenValue>();
        /// <summary>
        /// Names passed to Write(string, ...) in call order, joined in sorted order by
        /// GetWrittenPropertyNamesAscending.
        /// </summary>
        private readonly List<string> _writtenPropNames = new List<string>();
        /// <summary>
        /// Names passed to Read in call order, joined in sorted order by
        /// GetReadPropertyNamesAscending.
        /// </summary>
        private readonly List<string> _readPropNames = new List<string>();

        /// <summary>
        /// The salt starts null, so callers that rely on salted hashes must set it before writing
        /// or reading.
        /// </summary>
        public JsonValue(JObject jObject, RSACryptoServiceProvider privateKey, bool debug = false, string fieldInfo = null)
        {
            if (jObject == null)
                throw new ArgumentNullException("jObject");

            _jObject = jObject;
            _privateKey = privateKey;
            _debug = debug;
            _fieldInfo = fieldInfo;
        }

        /// <summary>
        /// Stores the raw salt as a NoAccess entry while no model salt exists, so its name and HMAC
        /// are computed without one; then the model salt becomes the HMAC of the raw value, which
        /// ReadSalt reproduces.
        /// </summary>
        public JsonValue WriteSalt(string name, string value)
        {
            // Also throws when a salt was already set through SetSalt or ReadSalt.
            if (_salt != null)
                throw new InvalidOperationException("WriteSalt() has already been invoked.");

            var jsonValue = Write(name, value, AccessLevel.NoAccess, null, false);
            // Computed before SetSalt so it matches the unsalted name that Write just used.
            _saltName = GetName(name, AccessLevel.NoAccess);
            SetSalt(value);
            return jsonValue;
        }

        /// <summary>
        /// Writes a section group as a nested object under the group id, prefixed with the
        /// container's string form and '_', holding a single 'value' entry with the given access
        /// and the group salt as value salt.
        /// </summary>
        public JsonValue Write(SectionGroup group, IFieldIdentificator container, AccessLevel access, ICoreModel model)
        {
            var name = group.Id;
            if (container != null)
                name = container?.ToString()+"_"+name;
            var salt = @group.GetSalt(model, container);

            var jObject = new JObject();
            _jObject[name] = jObject;
            var groupValue = @group.GetStringValue(model, container);
            // The child receives the already-hashed model salt with hash=false so its HMACs match
            // this instance; because isField is false, a NoAccess 'value' name is hashed.
            new JsonValue(jObject, _privateKey, _debug).SetSalt(_salt, false).Write(VALUE, groupValue, access, salt);

            return this;
        }

        /// <summary>
        /// Writes one field as a nested object under its id (prefixed with container Id and '_').
        /// The value is stored under the literal 'value' key because isField=true skips name
        /// hashing; meta entries are ReadAccess, and a marker is added when the field is locked.
        /// Read(IJsonSerializableObject, ...) reverses this layout.
        /// </summary>
        public JsonValue Write(eDocument.Controls.Field field, IFieldIdentificator container, string value, AccessLevel access, ICoreModel model)
        {
            var name = field.Id;
            if (container != null)
                name = container.Id + "_" + name;
            var salt = field.GetSalt(model, container);

            var jObject = new JObject();
            _jObject[name] = jObject;

            var jsonValue = new JsonValue(jObject, _privateKey, _debug).SetSalt(_salt, false);
            jsonValue.Write(VALUE, value, access, salt, true);
            var meta = field.GetMeta(model, container);
            bool writeProps = meta != null && meta.Count() != 0;
            if (writeProps)
            {
                foreach (var writeMetaData in meta)
                {
                    // The leading underscore is removed again by Substring(1) on reading, e.g.
                    // meta 'min' is stored as '_min'.
                    var metaName = "_"+writeMetaData.Item1;
                    jsonValue.Write(metaName, writeMetaData.Item2, AccessLevel.ReadAccess, salt, false);
                }
            }

            if (field.IsLocked(model, container)) {
                // ReadAccess makes the marker HMAC-protected; only its presence matters when read
                // back.
                jsonValue.Write(META_ISLOCKED, "x", AccessLevel.ReadAccess, salt, false);
            }

            return this;
        }

        /// <summary>
        /// Sorted with the default string comparer, e.g. writes of 'b' then 'a' give 'a|b'.
        /// </summary>
        private string GetWrittenPropertyNamesAscending()
        {
            return String.Join("|", _writtenPropNames.OrderBy(s=>s));
        }

        /// <summary>
        /// Serializes one entry and records its name; while a salt is set it is also logged in
        /// _written with no property name, so Unlock treats '__custom:' names as model meta.
        /// </summary>
        public JsonValue Write(string name, string value, AccessLevel access, string valueSalt = null, bool isField = false)
        {
            JsonSerialize(name, value, access, valueSalt, null, isField);
            _writtenPropNames.Add(name);

            if (!string.IsNullOrWhiteSpace(_salt))
                _written.Add(name, new WrittenValue()
                {
                    Name = name,
                    Access = access,
                    ValueSalt = null,
                    PropertyName = null
                });
            return this;
        }

        /// <summary>
        /// Formats the CoreModel property chosen by the expression as text: Guid as its string, int
        /// and enums as invariant integers, bool as True/False, DateTime in the sortable 's'
        /// pattern. Unlock parses each form back with the matching conversion.
        /// </summary>
        public JsonValue Write(string name, AccessLevel access, System.Linq.Expressions.Expression<Func<CoreModel, object>> propertyExpression, CoreModel _model)
        {
            var property = Mapper<CoreModel>.FindProperty(propertyExpression);
            string value = null;
            if (property.PropertyType == typeof(Guid))
            {
                value = ((Guid) property.GetValue(_model)).ToString();
            }
            else if (property.PropertyType == typeof(Guid?))
            {
                // A null Guid? yields an empty string, which the check below treats as absent.
                value = ((Guid?) property.GetValue(_model)).ToString();
            }
            else if (property.PropertyType == typeof(string))
            {
                value = (string) property.GetValue(_model);
            }
            else if (property.PropertyType == typeof(bool))
            {
                value = property.GetValue(_model).ToString();
            }
            else if (property.PropertyType == typeof(int))
            {
                value = ((int) property.GetValue(_model)).ToString(CultureInfo.InvariantCulture);
            }
            else if (property.PropertyType.IsEnum)
            {
                value = ((int)property.GetValue(_model)).ToString(CultureInfo.InvariantCulture);
            }
            else if (property.PropertyType == typeof(DateTime))
            {
                value = ((DateTime) property.GetValue(_model)).ToString("s");
            }
            else
            {
                throw new Exception("Unsupported propertyType " + property.PropertyType + " for property " +
                                    property.Name);
            }

            // Empty values are skipped unless the entry is writable, e.g. a null string property
            // with ReadAccess produces neither an entry nor a _written record.
            if (string.IsNullOrWhiteSpace(value) && access != AccessLevel.WriteAccess)
                return this;

            // Records the property name so Unlock can set the value back by reflection.
            if (!string.IsNullOrWhiteSpace(_salt))
                _written.Add(name, new WrittenValue()
                {
                    Name = name,
                    Access = access,
                    ValueSalt = null,
                    PropertyName = property.Name
                });

            JsonSerialize(name, value, access, null);
            return this;
        }

        /// <summary>
        /// Counterpart of WriteSalt: reads the encrypted salt entry while no model salt is set, so
        /// its name and HMAC are checked as they were written, then derives the model salt by
        /// hashing the raw value. Must run before reading anything hashed with the model salt.
        /// </summary>
        public JsonValue ReadSalt(string name, Action<string> readAction)
        {
            string value = null;
            var jsonValue = Read(name, AccessLevel.NoAccess, true, v =>
            {
                value = v;
                if (readAction != null)
                    readAction(v);
            });

            if (value == null)
                throw new InvalidOperationException("Salt-value was not set.");
            _saltName = GetName(name, AccessLevel.NoAccess);
            _salt = ComputeHash(value, null);
            return jsonValue;
        }

        /// <summary>
        /// Logs the name first, then resolves and verifies the entry and passes the result to
        /// readAction, which gets null for a missing optional entry.
        /// </summary>
        public JsonValue Read(string name, AccessLevel access, bool required, Action<string> readAction, string valueSalt = null, bool isTransient = false, bool isField = false)
        {
            _readPropNames.Add(name);
            var value = JsonDeserialize(name, access, required, valueSalt, isTransient, isField);
            readAction(value);
            return this;
        }

        /// <summary>
        /// Uses a fresh instance with no model salt, so it only verifies entries whose hashes were
        /// computed without one.
        /// </summary>
        public static string Read(JObject jObject, RSACryptoServiceProvider privateKey, string name, AccessLevel access, bool required, bool debug, string valueSalt = null, bool isTransient = false)
        {
            var jsonValue = new JsonValue(jObject, privateKey, debug);
            string value = null;
            jsonValue.Read(name, access, required, (v) => { value = v; }, valueSalt, isTransient);
            return value;
        }

        private string ComputeHash(string value, string valueSalt)
        {
            return ComputeHash(value, valueSalt, _salt, _privateKey);
        }

        /// <summary>
        /// HMAC-SHA256 over 'modelSalt|valueSalt|value', each prefix present only when set
        /// (valueSalt is skipped when blank), keyed with the RSA blob and returned as Base64.
        /// Example: modelSalt 'm', valueSalt 's' and value 'x' hash the UTF-8 bytes of 'm|s|x'.
        /// </summary>
        public static string ComputeHash(string value, string valueSalt, string modelSalt, RSACryptoServiceProvider privateKey)
        {
            if (!string.IsNullOrWhiteSpace(valueSalt))
                value = valueSalt + "|" + value;
            if (modelSalt != null)
                value = modelSalt + "|" + value;


            var blob = privateKey.ExportCspBlob(true);
            var mac = new HMACSHA256(blob);
            var byteArr = Encoding.UTF8.GetBytes(value);
            var macValue = mac.ComputeHash(byteArr);
            var stringHmac = Convert.ToBase64String(macValue);
            return stringHmac;
        }

        /// <summary>
        /// Builds {v, h} for one entry and replaces any existing property with the same stored
        /// name. NoAccess encrypts v and hashes the name; NoAccess and ReadAccess add h as the HMAC
        /// of the plain value; WriteAccess stores only v. Null is stored as an empty string, so it
        /// reads back as an empty string.
        /// </summary>
        private void JsonSerialize(string name, string value, AccessLevel access, string valueSalt = null, string description = null, bool isField = false)
        {
            var jObject = new JObject();
            if (value == null)
                value = string.Empty;

            // Field values keep the literal name so the field reader can find 'value'; otherwise
            // the value salt also enters a hashed name.
            if (!isField)
                name = GetName(name, access, valueSalt);

            if (access == AccessLevel.NoAccess)
            {
                jObject["v"] = Encrypt(value, "Rijndael");
            }
            else
            {
                jObject["v"] = value;
            }

            if (_debug && !string.IsNullOrEmpty(description))
            {
                jObject["d"] = description;
            }

            if (access == AccessLevel.NoAccess || access == AccessLevel.ReadAccess)
            {
                jObject["h"] = ComputeHash(value, valueSalt);
            }

            _jObject[name] = jObject;
        }

        /// <summary>
        /// NoAccess names become the HMAC of the name with the value and model salts, so one name
        /// maps to the same key only when both salts match.
        /// </summary>
        internal string GetName(string name, AccessLevel access, string valueSalt = null)
        {
            return access == AccessLevel.NoAccess ? ComputeHash(name, valueSalt) : name;
        }

        /// <summary>
        /// Mirror of JsonSerialize: it resolves the stored name, takes v, decrypts NoAccess values
        /// and checks the HMAC of the plain value against h. A missing entry returns null unless
        /// required; a transient read tolerates a mismatched HMAC, but a missing or empty h still
        /// throws.
        /// </summary>
        private string JsonDeserialize(string name, AccessLevel access, bool isRequired, string valueSalt, bool isTransient, bool isField=false)
        {
            var fieldInfo = _fieldInfo != null ? _fieldInfo + " -> " : string.Empty;
            fieldInfo = fieldInfo + "'" + name + "'";
            if(!isField)
                name = GetName(name, access, valueSalt);
            var jToken = _jObject[name];
            var jTokenIsMissing = jToken == null;
            if (jTokenIsMissing)
            {
                if (isRequired)
                    throw new CoreModelTamperedException("Object " + fieldInfo + " not found.", _debug);
                return null;
            }

            string value;
            // Only the object form carries 'h'; a bare scalar is taken as the value itself.
            if(jToken is JValue) {
                var jValue = (JValue)jToken;
                value = jValue.Value.ToString();
            } else {
               value = jToken.Value<string>("v");
            }
            if (isRequired && value == null)
            {
                throw new CoreModelTamperedException("Object " + fieldInfo + " found, but with empty value.", _debug);
            }

            // Decrypts before the HMAC check because h was computed over the plaintext.
            if (access == AccessLevel.NoAccess)
            {
                value = Decrypt(value, "Rijndael");
            }

            if (access == AccessLevel.NoAccess || access == AccessLevel.ReadAccess)
            {
                if (jToken["h"] == null)
                    throw new CoreModelTamperedException("Object " + fieldInfo + " is locked, but its hmac was not found.", _debug);
                var jsonHmac=jToken["h"].Value<string>();
                if (string.IsNullOrWhiteSpace(jsonHmac))
                    throw new CoreModelTamperedException("Object " + fieldInfo + " is locked, but its hmac was empty.", _debug);

                var computedHmac = ComputeHash(value, valueSalt);
                if (jsonHmac != computedHmac)
                {
                    // Transient reads keep the unverified value.
                    if(!isTransient)
                        throw new CoreModelTamperedException("Object " + fieldInfo + " is locked, and hmac of given value does not match supplied hmac.", _debug);
                    
                }

            }
            return value;
        }

        private string Encrypt(string value, string symmetricAlgorithmName="Rijndael")
        {
            return Encrypt(value, _privateKey, symmetricAlgorithmName);
        }

        /// <summary>
        /// Encrypts the UTF-8 bytes with a freshly generated symmetric key and IV, wraps the key
        /// with RSA-OAEP, and returns Base64 of wrapped key, IV and ciphertext in that order. The
        /// same value encrypts differently on every call.
        /// </summary>
        internal static string Encrypt(string value, RSACryptoServiceProvider privateKey, string symmetricAlgorithmName="Rijndael")
        {
            var toEncrypt = Encoding.UTF8.GetBytes(value);
            var symmetricAlgorithm = SymmetricAlgorithm.Create(symmetricAlgorithmName);
            if(symmetricAlgorithm==null)
                throw new ArgumentException("Unsupported symmetricAlgorithmName: '"+symmetricAlgorithmName+"'", "symmetricAlgorithmName");
            var encryptedValue = symmetricAlgorithm.CreateEncryptor().TransformFinalBlock(toEncrypt, 0, toEncrypt.Length);
            // The wrapped key is as long as the RSA modulus in bytes, which Decrypt relies on to
            // split the blob.
            var keyEncrypted = new RSAOAEPKeyExchangeFormatter(privateKey).CreateKeyExchange(symmetricAlgorithm.Key);
            var result = Concatenate(keyEncrypted, symmetricAlgorithm.IV, encryptedValue);
            return Convert.ToBase64String(result);
        }

        private string Decrypt(string value, string symmetricAlgorithmName="Rijndael")
        {
            return Decrypt(value, _privateKey, symmetricAlgorithmName);
        }

        /// <summary>
        /// Splits the decoded blob into the wrapped key (KeySize/8 bytes, e.g. 128 for a 1024-bit
        /// key), the IV (the algorithm's default IV length, 16 for Rijndael) and the ciphertext. It
        /// unwraps the key with the private RSA key and decrypts the rest, so algorithm and key
        /// must match Encrypt.
        /// </summary>
        internal static string Decrypt(string value, RSACryptoServiceProvider privateKey, string symmetricAlgorithmName = "Rijndael")
        {
            byte[] binary = Convert.FromBase64String(value);
            if (binary == null)
                throw new ArgumentNullException("binary");

         

            var symmetricAlgorithm = SymmetricAlgorithm.Create(symmetricAlgorithmName);
            if (symmetricAlgorithm == null)
                throw new ArgumentException("Unsupported symmetricAlgorithmName: '" + symmetricAlgorithmName + "'", "symmetricAlgorithmName");
            
            // Shifting right by 3 divides the key size in bits by 8.
            byte[] keyEncrypted = new byte[privateKey.KeySize >> 3];
            Buffer.BlockCopy(binary, 0, keyEncrypted, 0, keyEncrypted.Length);
            var key = new RSAOAEPKeyExchangeDeformatter(privateKey).DecryptKeyExchange(keyEncrypted);
            var iv = new byte[symmetricAlgorithm.IV.Length];
            Buffer.BlockCopy(binary, keyEncrypted.Length, iv, 0, iv.Length);
            var decrypted = symmetricAlgorithm.CreateDecryptor(key, iv).TransformFinalBlock(binary, keyEncrypted.Length + iv.Length, binary.Length - (keyEncrypted.Length + iv.Length));
            return Encoding.UTF8.GetString(decrypted);
        }

        /// <summary>
        /// Writes each array in order into a buffer sized to their total, e.g. 128+16+32 bytes give
        /// 176. BinaryWriter adds no length prefixes, so the parts can only be recovered by their
        /// known sizes.
        /// </summary>
        private static byte[] Concatenate(params byte[][] data)
        {
            int length = data.Sum(d => d.Length);
            byte[] total = new byte[length];
            var stream = new MemoryStream(total);
            var writer = new BinaryWriter(stream);

            foreach (byte[] datum in data)
                writer.Write(datum);

            return total;
        }

        /// <summary>
        /// hash=true hashes a raw salt as WriteSalt does; nested writers and readers pass the
        /// parent's already-hashed salt with hash=false.
        /// </summary>
        public JsonValue SetSalt(string salt, bool hash=true)
        {
            if (_salt != null)
                throw new InvalidOperationException("WriteSalt() has already been invoked.");

            if(hash)
                _salt = ComputeHash(salt, null);
            else
                _salt = salt;
            return this;
        }

        /// <summary>
        /// Restores one field from the object written by Write(Field, ...). Calculations, value
        /// transferers and non-data labels are skipped. The access level decides whether the value
        /// is required and how it is verified. The URL-decoded value goes to model.SetField, and
        /// every other property except 'value' and 'p' is read as ReadAccess with the field salt.
        /// </summary>
        internal void Read(IJsonSerializableObject field, ICoreModel model, IFieldIdentificator container, bool isTransient)
        {
            if (field is Calculation || 
                field is ValueTransferer ||
                field is Label && !(field is DataLabel))
            {
                return;
            }

            var accessLevel = GetAccessLevel(model, field, container, _debug);

            // Protected levels make the entry mandatory; a writable field may be absent.
            var required = accessLevel == AccessLevel.ReadAccess || accessLevel == AccessLevel.NoAccess;
            var fieldIdentificator = field.Id;
            if(container!=null)
                fieldIdentificator = container.Id+"_"+fieldIdentificator;
            var salt = field.GetSalt(model, container);
            
            var jObject = _jObject[fieldIdentificator] as JObject;
            var jObjectIsMissing = jObject == null;

            string fieldInfo = "Field caption: '"+field.Caption+"'";
            if (field is INameable)
                fieldInfo += ", field name: '" + ((INameable) field).Name+"' ";

            // A missing object is ignored when the read is transient or the field is writable.
            if (jObjectIsMissing)
            {
                if (isTransient)
                    return;

                if (required)
                    throw new CoreModelTamperedException("Object " + fieldInfo+" ("+ fieldIdentificator + ")' not found.", _debug);
            }
            else
            {

                var jsonValue = new JsonValue(jObject, _privateKey, _debug, fieldInfo).SetSalt(_salt, false);
                var id = (container != null ? container.Id + "_" + field.Id : field.Id);
                // Once the object exists, 'value' must be present even for fields that are not
                // required.
                if (jObject.Property(VALUE)==null)
                    throw new CoreModelTamperedException("Object " + fieldInfo + " (" + fieldIdentificator + ")' missing property 'value'.", _debug);
                string metaSalt = salt + "|v=";
                jsonValue.Read(VALUE, accessLevel, required, value =>
                {
                    var decodedValue =  HttpUtility.UrlDecode(value);
                    model.SetField(id, decodedValue);
                    metaSalt += value.GetHashCode().ToString();
                }, salt, isTransient: isTransient, isField:true);

                const string valueJsonValuePropName = VALUE;

                var props = jObject.Properties();
                foreach (var jProperty in props)
                {
                    if (jProperty.Name == valueJsonValuePropName)
                        continue;
                    if (jProperty.Name == PROPS) //skip "p"
                        continue;
                    // Meta entries were written with literal names and ReadAccess, so each is
                    // checked against its HMAC using the field salt.
                    jsonValue.Read(jProperty.Name, AccessLevel.ReadAccess, false, value => {

                        // The marker relocks only InputField instances; for other fields it has no
                        // effect.
                        if (jProperty.Name == META_ISLOCKED) {
                            if (field is InputField)
                                ((InputField) field).SetLock(model, container, true);
                        } else {
                            var propName = jProperty.Name.Substring(1);
                            var propValue = value;

                            field.SetMeta(propName, propValue, model, container);
                        }
                    }, salt, false);
                    
                }
            }
        }

        private string GetReadPropertyNamesAscending()
        {
            return String.Join("|", _readPropNames.OrderBy(s=>s));
        }

        /// <summary>
        /// Picks a field's protection by the first matching rule, e.g. a hidden field without
        /// DontEncrypt gets NoAccess even if calculated, while a visible calculated field gets
        /// WriteAccess even if read-only. Groups are always ReadAccess and other types throw. The
        /// result depends on model state (enabled, prefill), and Read(IJsonSerializableObject, ...)
        /// decrypts and verifies by it.
        /// </summary>
        internal static AccessLevel GetAccessLevel(ICoreModel model, IJsonSerializableObject jsonSerializableObject, IFieldIdentificator container, bool debug)
        {
            var accessLevel = AccessLevel.WriteAccess;

            var group = jsonSerializableObject as SectionGroup;
            if (group != null)
                return AccessLevel.ReadAccess;

            var field = jsonSerializableObject as eDocument.Controls.Field;
            if (field == null)
                throw new ArgumentException("Unsupported type: " + jsonSerializableObject.GetType().Name);

            // The predicates are delegates so each check runs only when earlier rules did not
            // match.
            Func<bool> isRow = delegate { return field is IRowContainer; };

            Func<bool> isCalculatedIn = delegate { return field.GetCalculationsThisFieldIsOutputFieldIn(true).Any(); };

            Func<bool> isTransfered = delegate { return field.GetTransfersThisFieldIsOutputFieldIn().Any(); };

            // Exact type comparison, so subclasses of HiddenBox do not match.
            Func<bool> isHiddenField = delegate { return field.GetType() == typeof(HiddenBox); };

            Func<bool> isExecutable = delegate { return field is IExecutable && !(field is eDocument.Controls.PostalCodeBoxCityLookup); };

            Func<bool> isReadonly = delegate
            {
                if (!(field is InputField))
                    return false;

                return !((InputField) field).EvaluateEnabled(model);
            };

            Func<bool> isPrefilled = delegate {
                var prefillStatus = field.GetPrefillStatus(model, container);
                if (prefillStatus == null)
                    return false;
                return prefillStatus.IsPrefilled && prefillStatus.IsLocked; };

            if (isRow())
                accessLevel = AccessLevel.ReadAccess;
            else if (field.IsHidden && field.DontEncrypt.GetValueOrDefault())
                accessLevel = AccessLevel.ReadAccess;
            else if (field.IsHidden)
                accessLevel = AccessLevel.NoAccess;
            else if (isCalculatedIn())
                accessLevel = AccessLevel.WriteAccess;
            else if (isHiddenField() || isExecutable())
                accessLevel = AccessLevel.NoAccess;
            else if (isReadonly())
                accessLevel = AccessLevel.ReadAccess;
            else if (isPrefilled())
                accessLevel = AccessLevel.ReadAccess;

            // In debug mode NoAccess is lowered to ReadAccess, so values stay unencrypted but keep
            // their HMAC.
            if (accessLevel == AccessLevel.NoAccess & debug)
                accessLevel = AccessLevel.ReadAccess;

            return accessLevel;
        }

        /// <summary>
        /// Seals the recorded top-level entries as one encrypted NoAccess entry; any later write is
        /// not listed, and Unlock rejects unlisted properties.
        /// </summary>
        public void Lock()
        {
            var lockValue = GetLockValue(_written);
            this.Write(LockName, lockValue, AccessLevel.NoAccess, null, false);
        }

        /// <summary>
        /// Produces compact JSON {debug, values} from the recorded entries, each with Name, Access
        /// (serialized as its integer), ValueSalt and PropertyName.
        /// </summary>
        private string GetLockValue(Dictionary<string, WrittenValue> written)
        {
            written.OrderBy(pair => pair.Key);
            var result = new JObject(
                    new JProperty("debug", _debug),
                    new JProperty("values", JArray.FromObject(written.Values))
                    );

            return result.ToString(Newtonsoft.Json.Formatting.None);
        }

        /// <summary>
        /// Reverses Lock: it decrypts and verifies the lock entry, restores the debug flag and
        /// re-reads every listed entry with its recorded access and value salt. '__custom:' entries
        /// become model meta, others are set on the named CoreModel property by reflection, and
        /// unknown property names are ignored. The model salt must already be set by ReadSalt.
        /// </summary>
        public void Unlock(Model.CoreModel model, out bool debug)
        {
            string lockValue = null;
            this.Read(JsonValue.LockName, JsonValue.AccessLevel.NoAccess, true, value => { lockValue = value; } );
            var jobj = JObject.Parse(lockValue);
            _debug = jobj["debug"].Value<bool>();
            debug = _debug;
            // Read with the same member names GetLockValue wrote, so WrittenValue's field names
            // are part of the stored format.
            var values = ((JArray) jobj["values"]).ToObject<IList<WrittenValue>>();

            var revealedPropertyNames = new List<string>();

            foreach (var writtenValue in values)
            {
                this.Read(writtenValue.Name, writtenValue.Access, true,
                    value =>
                    {
                        if (writtenValue.Name.StartsWith("__custom:"))
                        {
                            model.SetMeta(writtenValue.Name.Substring("__custom:".Length), value);
                            return;
                        }
                        var property = typeof(CoreModel).GetProperty(writtenValue.PropertyName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
                        if (property == null)
                            return;

                        object setObjectValue = null;
                        if (property.PropertyType == typeof (string))
                            setObjectValue = value;
                        else if (property.PropertyType == typeof(Guid))
                            setObjectValue = new Guid(value);
                        else if (property.PropertyType == typeof(Guid?))
                        {
                            if (!string.IsNullOrEmpty(value))
                                setObjectValue = new Guid(value);
                        }
                        else if (property.PropertyType == typeof(bool))
                            setObjectValue = Convert.ToBoolean(value);
                        else if (property.PropertyType == typeof(int))
                            setObjectValue = Convert.ToInt32(value);
                        else if(property.PropertyType.IsEnum)
                            setObjectValue = Convert.ToInt32(value);
                        else if(property.PropertyType == typeof(DateTime))
                            setObjectValue = DateTime.Parse(value, CultureInfo.InvariantCulture);
                        else
                            throw new Exception("Unsupported property-type: "+writtenValue.PropertyName+" has type "+property.PropertyType);
                        property.SetValue(model, setObjectValue, System.Reflection.BindingFlags.SetProperty, null, null, null);
                    }, writtenValue.ValueSalt);
                // Recomputes each stored name as it was written (hashed for NoAccess) to compare
                // with the actual property names.
                revealedPropertyNames.Add(GetName(writtenValue.Name, writtenValue.Access));
            }

            

            var lockName = GetName(LockName, AccessLevel.NoAccess);
            revealedPropertyNames.Add(lockName);

            // _saltName is set only by ReadSalt or WriteSalt; without either, the salt entry
            // counts as unexpected.
            revealedPropertyNames.Add(_saltName);


            // Any top-level property not accounted for makes the whole object count as tampered.
            foreach (var jProperty in _jObject.Properties())
            {
                if (!revealedPropertyNames.Contains(jProperty.Name))
                    throw new CoreModelTamperedException("Property was added to meta: " + jProperty.Name, _debug);
            }
        }

        /// <summary>
        /// Record stored in the lock entry; its public fields are what Json.NET writes and reads
        /// back by name.
        /// </summary>
        private class WrittenValue
        {
            public string Name;
            public AccessLevel Access;
            public string ValueSalt;
            public string PropertyName;
        }
    }
}
