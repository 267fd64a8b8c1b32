// Stand-in side of the signed envelope that mobile pay and prescription circulation speak:
// {appId, version, encType:"SM4", signType:"SM2", timestamp, encData, signData}. encData is the
// business JSON under SM4 (ECB, PKCS7) with a key derived from appId and the app's secret;
// signData is an SM3withSM2 signature (r‖s, base64) over the sign text of the head plus "data"
// (fields other than signData/encData/extra that are not empty, by name in ordinal order, as
// k=v joined by "&", then "&key=" + secret), the user ID being the secret's bytes.
using System.Globalization;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using Org.BouncyCastle.Asn1.GM;
using Org.BouncyCastle.Asn1.X9;
using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Crypto.Signers;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Utilities.Encoders;

namespace Hosts
{
    class Envelope
    {
        private static readonly X9ECParameters curve = GMNamedCurves.GetByName("SM2P256V1");
        private static readonly ECDomainParameters domain = new ECDomainParameters(curve);
        private static readonly string[] unsigned = { "signData", "encData", "extra" };

        public readonly string AppId;
        private readonly string secret;
        private readonly byte[] appPublicKey;
        private readonly byte[] servicePrivateKey;

        private Envelope(JsonObject app)
        {
            AppId = Iris.Str(app["appId"]);
            secret = Iris.Str(app["secretKey"]);
            appPublicKey = Convert.FromBase64String(Iris.Str(app["appPublicKey"]));
            servicePrivateKey = Convert.FromBase64String(Iris.Str(app["servicePrivateKey"]));
        }

        /// <summary>
        /// The service's app of that appId (SV_App), or null when the service knows no such app.
        /// </summary>
        public static Envelope ForApp(Store db, string service, string appId)
        {
            JsonArray rows = db.Query("SELECT * FROM SV_App WHERE service = @p0 AND appId = @p1", service, appId);
            return rows.Count == 0 ? null : new Envelope((JsonObject)rows[0]);
        }

        /// <summary>
        /// The business JSON of a request: decrypts encData and checks signData over the head
        /// plus that data with the app's public key; throws when either fails.
        /// </summary>
        public JsonNode Open(JsonObject request)
        {
            JsonNode data = JsonNode.Parse(Decrypt(Iris.Str(request["encData"])));
            JsonObject signed = (JsonObject)request.DeepClone();
            signed["data"] = data.DeepClone();
            if (!Verify(signed, Iris.Str(request["signData"])))
                throw new InvalidOperationException("验签失败");
            return data;
        }

        /// <summary>
        /// A reply envelope: the head, the given plain fields, encData of data and signData over
        /// the head, the plain fields and data, signed with the service's private key.
        /// </summary>
        public JsonObject Seal(JsonNode data, JsonObject plain = null)
        {
            JsonObject reply = new JsonObject
            {
                ["appId"] = AppId,
                ["version"] = "1.0.0",
                ["encType"] = "SM4",
                ["signType"] = "SM2",
                ["timestamp"] = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds().ToString()
            };
            foreach (KeyValuePair<string, JsonNode> p in plain ?? new JsonObject())
                reply[p.Key] = p.Value?.DeepClone();
            JsonObject signed = (JsonObject)reply.DeepClone();
            signed["data"] = data?.DeepClone();
            reply["encData"] = Encrypt(data?.ToJsonString(Iris.Json) ?? "");
            reply["signData"] = Sign(signed);
            return reply;
        }

        private byte[] Sm4Key()
        {
            byte[] derived = Sm4(true, Encoding.UTF8.GetBytes(AppId.Substring(0, 16)), Encoding.UTF8.GetBytes(secret));
            return Encoding.UTF8.GetBytes(Hex.ToHexString(derived).ToUpperInvariant().Substring(0, 16));
        }

        private static byte[] Sm4(bool encrypt, byte[] key, byte[] data)
        {
            var cipher = CipherUtilities.GetCipher("SM4/ECB/PKCS7Padding");
            cipher.Init(encrypt, new KeyParameter(key));
            return cipher.DoFinal(data);
        }

        public string Encrypt(string plain)
        {
            return Hex.ToHexString(Sm4(true, Sm4Key(), Encoding.UTF8.GetBytes(plain))).ToUpperInvariant();
        }

        public string Decrypt(string hex)
        {
            return Encoding.UTF8.GetString(Sm4(false, Sm4Key(), Hex.Decode(hex)));
        }

        /// <summary>
        /// The text that is signed; values read as the library's JSON objects print them
        /// (objects and arrays compact, true/false as True/False).
        /// </summary>
        public static string SignText(JsonObject json, string secret)
        {
            List<string> parts = new List<string>();
            foreach (KeyValuePair<string, JsonNode> p in json.OrderBy(p => p.Key, StringComparer.Ordinal))
            {
                if (unsigned.Contains(p.Key) || p.Value == null)
                    continue;
                string value;
                if (p.Value is JsonObject || p.Value is JsonArray)
                    value = p.Value.ToJsonString(Iris.Json);
                else if (p.Value.GetValueKind() == JsonValueKind.True || p.Value.GetValueKind() == JsonValueKind.False)
                    value = p.Value.GetValue<bool>() ? "True" : "False";
                else if (p.Value.GetValueKind() == JsonValueKind.Number)
                {
                    // The library reads a number with a fraction as a double: 12.50 prints 12.5.
                    value = p.Value.ToJsonString();
                    if (value.IndexOfAny(new[] { '.', 'e', 'E' }) >= 0)
                        value = double.Parse(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                }
                else
                    value = Iris.Str(p.Value);
                if (value != "")
                    parts.Add(p.Key + "=" + value);
            }
            return string.Join("&", parts) + "&key=" + secret;
        }

        public string Sign(JsonObject json)
        {
            byte[] msg = Encoding.UTF8.GetBytes(SignText(json, secret));
            SM2Signer signer = new SM2Signer(PlainDsaEncoding.Instance, new SM3Digest());
            ECPrivateKeyParameters key = new ECPrivateKeyParameters(new BigInteger(1, servicePrivateKey), domain);
            signer.Init(true, new ParametersWithID(new ParametersWithRandom(key, new SecureRandom()), Encoding.UTF8.GetBytes(secret)));
            signer.BlockUpdate(msg, 0, msg.Length);
            return Convert.ToBase64String(signer.GenerateSignature());
        }

        public bool Verify(JsonObject json, string signData)
        {
            try
            {
                byte[] msg = Encoding.UTF8.GetBytes(SignText(json, secret));
                SM2Signer signer = new SM2Signer(PlainDsaEncoding.Instance, new SM3Digest());
                ECPublicKeyParameters key = new ECPublicKeyParameters(curve.Curve.DecodePoint(appPublicKey), domain);
                signer.Init(false, new ParametersWithID(key, Encoding.UTF8.GetBytes(secret)));
                signer.BlockUpdate(msg, 0, msg.Length);
                return signer.VerifySignature(Convert.FromBase64String(signData));
            }
            catch (FormatException)
            {
                return false;
            }
        }
    }
}
