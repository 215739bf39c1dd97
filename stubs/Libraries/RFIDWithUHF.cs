// Stand-in for Com.Rscja.Deviceapi.RFIDWithUHF (Chainway UHF reader SDK): reads and writes the tag in the host's RFID field.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Host;

namespace Com.Rscja.Deviceapi
{
    /// <summary>
    /// The phone's UHF reader. The tag in the field is Driver.TagEpc; its memory banks are in
    /// Driver.TagBanks as hex from word 0: "Uii" (stored CRC, PC, EPC) and "User".
    /// </summary>
    public class RFIDWithUHF : Java.Lang.Object
    {
        private static readonly object gate = new object();
        private bool open;

        /// <summary>Tag memory banks.</summary>
        public enum BankEnum
        {
            Uii,
            User
        }

        public static RFIDWithUHF Instance { get; } = new RFIDWithUHF();

        /// <summary>Powers the reader on.</summary>
        public bool Init()
        {
            open = true;
            return true;
        }

        /// <summary>Powers the reader off.</summary>
        public bool Free()
        {
            open = false;
            return true;
        }

        public bool SetEPCTIDMode(bool enable)
        {
            return open;
        }

        /// <summary>The UII (PC word + EPC, hex) of the tag in the field; null when none answers.</summary>
        public string InventorySingleTag()
        {
            string epc = Driver.TagEpc;
            return open && !string.IsNullOrEmpty(epc) ? UiiBank(epc).Substring(4) : null;
        }

        /// <summary>The EPC inside a UII: as many words after the PC word as the PC gives.</summary>
        public string ConvertUiiToEPC(string uii)
        {
            if (uii == null || uii.Length < 4 || !IsHex(uii))
            {
                return "";
            }
            int words = int.Parse(uii.Substring(0, 4), NumberStyles.HexNumber) >> 11;
            return uii.Substring(4, Math.Min(words * 4, uii.Length - 4));
        }

        /// <summary>
        /// Writes cnt words of data (hex, zero-filled when short) into bank from word ptr. Writing the
        /// EPC words of the Uii bank changes the tag's EPC. False when no tag answers, an argument
        /// is not valid or the words lie past the tag's user memory.
        /// </summary>
        public bool WriteData_Ex(string accessPwd, BankEnum bank, int ptr, int cnt, string data)
        {
            lock (gate)
            {
                string epc = Driver.TagEpc;
                if (!open || string.IsNullOrEmpty(epc) || accessPwd?.Length != 8 || !IsHex(accessPwd) || data == null || !IsHex(data) || ptr < 0 || cnt <= 0
                    || (bank == BankEnum.User && ptr + cnt > (Driver.TagUserWords ?? int.MaxValue)))
                {
                    return false;
                }
                string name = bank.ToString();
                string content = bank == BankEnum.Uii ? UiiBank(epc) : Driver.TagBanks.TryGetValue(name, out string user) ? user : "";
                content = content.PadRight((ptr + cnt) * 4, '0');
                content = content.Substring(0, ptr * 4) + data.ToUpperInvariant().PadRight(cnt * 4, '0').Substring(0, cnt * 4) + content.Substring((ptr + cnt) * 4);
                var banks = new Dictionary<string, string>(Driver.TagBanks);
                if (bank == BankEnum.Uii)
                {
                    int words = int.Parse(content.Substring(4, 4), NumberStyles.HexNumber) >> 11;
                    epc = content.PadRight((2 + words) * 4, '0').Substring(8, words * 4);
                    content = WithCrc(content.Substring(4, 4), epc);
                    Driver.TagEpc = epc;
                }
                banks[name] = content;
                foreach (var pair in banks)
                {
                    Driver.TagBanks[pair.Key] = pair.Value;
                }
                return true;
            }
        }

        /// <summary>The Uii bank of a tag with this EPC: stored CRC, PC (EPC length in words), EPC.</summary>
        private static string UiiBank(string epc)
        {
            epc = epc.ToUpperInvariant();
            epc = epc.PadRight((epc.Length + 3) / 4 * 4, '0');
            return WithCrc((epc.Length / 4 << 11).ToString("X4"), epc);
        }

        /// <summary>PC and EPC after their stored CRC: the CRC-16 of EPC Gen2 (polynomial 0x1021, preset and final xor 0xFFFF).</summary>
        private static string WithCrc(string pc, string epc)
        {
            int crc = 0xFFFF;
            for (int i = 0; i < pc.Length + epc.Length; i += 2)
            {
                crc ^= int.Parse((pc + epc).Substring(i, 2), NumberStyles.HexNumber) << 8;
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 0x8000) != 0 ? ((crc << 1) ^ 0x1021) & 0xFFFF : (crc << 1) & 0xFFFF;
                }
            }
            return ((~crc) & 0xFFFF).ToString("X4") + pc + epc;
        }

        private static bool IsHex(string s)
        {
            return s.All(Uri.IsHexDigit);
        }
    }
}
