using PacketParser.Connection.LowLevel;
using PacketParser.Entities;
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;

namespace ClientHub
{
    /// <summary>
    /// Agrees the symmetric key of a connection with the server. When the server's RSA public key
    /// arrives (base64 SubjectPublicKeyInfo), a new AES key and IV are made, encrypted with that
    /// key (OAEP SHA-256, key bytes followed by IV bytes) and sent as the symmetricKey instruction.
    /// When the server answers that the connection is secure, KeyNegotiated hands the key on.
    /// </summary>
    public class SecurityNegotiator
    {
        readonly IHasEncryption owner;
        ConnectionKey key;

        public event EventHandler<KeyEventArgs> KeyNegotiated;

        public SecurityNegotiator(IHasEncryption owner)
        {
            this.owner = owner;
            owner.PublicKeyReceived += Owner_PublicKeyReceived;
            owner.Secured += Owner_Secured;
            owner.Reset += Owner_Reset;
        }

        private async Task Owner_PublicKeyReceived(object sender, PublicKeyEventArgs e)
        {
            using (var perfMonitor = new PerfMonitor())
            {
                try
                {
                    using (var aes = Aes.Create())
                    using (var rsa = RSA.Create())
                    {
                        key = new ConnectionKey() { SymmetricKey = aes.Key, SymmetricIv = aes.IV };
                        rsa.ImportSubjectPublicKeyInfo(Convert.FromBase64String(e.Data), out _);
                        var encrypted = rsa.Encrypt(key.SymmetricKey.Concat(key.SymmetricIv).ToArray(), RSAEncryptionPadding.OaepSHA256);
                        await owner.Send(EnServerMessageInstruction.symmetricKey, Convert.ToBase64String(encrypted));
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        private Task Owner_Secured(object sender, System.EventArgs e)
        {
            var negotiated = key;
            if (negotiated != null)
                KeyNegotiated?.Invoke(this, new KeyEventArgs() { SymmetricKey = negotiated.SymmetricKey, SymmetricIv = negotiated.SymmetricIv });
            return Task.CompletedTask;
        }

        private Task Owner_Reset(object sender, System.EventArgs e)
        {
            key = null;
            return Task.CompletedTask;
        }
    }
}
