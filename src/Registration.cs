using System;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace Utilities
{
    /// <summary>
    /// This computer's key: the user code of each network card, and the licence check of a
    /// registration code against those cards.
    /// </summary>
    public class Registration
    {
        // The secret of the one-way transform behind user and registration codes.
        private static readonly byte[] m_secret = Encoding.UTF8.GetBytes("Utilities.Registration");

        /// <summary>
        /// One entry per network card, "name - MAC"; null for a card without a MAC address.
        /// </summary>
        public string[] GetMacList()
        {
            NetworkInterface[] cards = NetworkInterface.GetAllNetworkInterfaces();
            string[] list = new string[cards.Length];
            for (int i = 0; i < cards.Length; i++)
            {
                string mac = cards[i].GetPhysicalAddress().ToString();
                if (mac.Length > 0)
                    list[i] = cards[i].Name + " - " + mac;
            }
            return list;
        }

        /// <summary>
        /// The MAC address of an entry of GetMacList: the hex digits after its last space.
        /// </summary>
        public string GetMAC(string card)
        {
            return card.Substring(card.LastIndexOf(' ') + 1);
        }

        public string Encrypt(string text)
        {
            using (HMACSHA256 hmac = new HMACSHA256(m_secret))
            {
                byte[] hash = hmac.ComputeHash(Encoding.UTF8.GetBytes(text));
                return BitConverter.ToString(hash).Replace("-", "");
            }
        }

        /// <summary>
        /// True only for the registration code of one of this computer's cards: Encrypt of that
        /// card's user code.
        /// </summary>
        public bool ValidateUserCode(string code)
        {
            foreach (string card in GetMacList())
            {
                if (card != null && Encrypt(Encrypt(GetMAC(card))) == code)
                    return true;
            }
            return false;
        }
    }
}
