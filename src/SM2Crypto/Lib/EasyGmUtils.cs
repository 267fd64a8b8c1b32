/*
 * Wraps BouncyCastle for the Chinese national algorithms: SM4 encryption and decryption, and SM2
 * signing and verification over an SM3 digest bound to a user ID. The curve and domain are built
 * once and shared by both signature paths. PlainDsaEncoding makes each signature raw r followed by
 * s rather than DER.
 */
using Org.BouncyCastle.Asn1.GM;
using Org.BouncyCastle.Asn1.X9;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Crypto.Signers;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;

namespace SM2Crypto.Lib
{
    /// <summary>
    /// 国密算法：SM4（ECB，PKCS7 填充，16字节密钥）、SM3withSM2 签名验签（签名为 r‖s 各32字节；
    /// 私钥为32字节 d，公钥为未压缩点 04‖x‖y，也接受不带 04 的64字节）
    /// </summary>
    static class EasyGmUtils
    {
        private static readonly X9ECParameters curve = GMNamedCurves.GetByName("SM2P256V1");
        private static readonly ECDomainParameters domain = new ECDomainParameters(curve);

        public static byte[] sm4Encrypt(byte[] key, byte[] data)
        {
            return sm4(true, key, data);
        }

        public static byte[] sm4Decrypt(byte[] key, byte[] data)
        {
            return sm4(false, key, data);
        }

        private static byte[] sm4(bool forEncryption, byte[] key, byte[] data)
        {
            // ECB takes no IV. DoFinal handles the whole buffer in one call and, when decrypting,
            // throws if the padding does not check out.
            IBufferedCipher cipher = CipherUtilities.GetCipher("SM4/ECB/PKCS7Padding");
            cipher.Init(forEncryption, new KeyParameter(key));
            return cipher.DoFinal(data);
        }

        public static byte[] signSm3WithSm2(byte[] msg, byte[] userId, byte[] privateKey)
        {
            // BigInteger(1, bytes) reads the key as an unsigned big-endian number, so a leading
            // byte with its high bit set is not taken as negative.
            ECPrivateKeyParameters key = new ECPrivateKeyParameters(new BigInteger(1, privateKey), domain);
            SM2Signer signer = new SM2Signer(PlainDsaEncoding.Instance, new SM3Digest());
            // The userId is hashed into the signature together with the message, so the verifier
            // must supply the same userId. ParametersWithRandom supplies fresh randomness, so
            // signing the same message twice gives different signatures.
            signer.Init(true, new ParametersWithID(new ParametersWithRandom(key, new SecureRandom()), userId));
            signer.BlockUpdate(msg, 0, msg.Length);
            return signer.GenerateSignature();
        }

        public static bool verifySm3WithSm2(byte[] msg, byte[] userId, byte[] rs, byte[] publicKey)
        {
            // A 64-byte key is treated as bare x and y and given the 0x04 uncompressed prefix so
            // DecodePoint accepts it. Other lengths are passed to DecodePoint unchanged.
            if (publicKey.Length == 64)
            {
                byte[] point = new byte[65];
                point[0] = 0x04;
                publicKey.CopyTo(point, 1);
                publicKey = point;
            }
            ECPublicKeyParameters key = new ECPublicKeyParameters(curve.Curve.DecodePoint(publicKey), domain);
            SM2Signer signer = new SM2Signer(PlainDsaEncoding.Instance, new SM3Digest());
            signer.Init(false, new ParametersWithID(key, userId));
            signer.BlockUpdate(msg, 0, msg.Length);
            return signer.VerifySignature(rs);
        }
    }
}
