using Garvanix.Extensions;
using JalviRa.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Open.Kkm.Shtrih
    {
    /// <summary>Вспомогатеьлный класс для работы с ТЛВ-ТЛВ, VLN, etc. В основном заменяет С2Help.dll </summary>
    public static class TlvHelper
        {
        /// <summary>Конвертация из hex-строки в байт массив (без использования specific code)</summary>
        public static byte[] HexStringToByte(string iHexString)
            {
            string hexString = iHexString;

            // Dash and space separators are both removed, so "0A-1B" and "0A 1B" both give { 0x0A,
            // 0x1B }.
            hexString = hexString.Replace("-", "");
            hexString = hexString.Replace(" ", "");
            // With an odd length, the last character is dropped by the integer division. An empty
            // string gives an empty array.
            byte[] Out = new byte[hexString.Length / 2];
            for (int i = 0; i < Out.Length; i++)
                {
                // A pair that is not hex throws FormatException.
                Out[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
                }
            return Out;
            }


        /// <summary>
        /// Преобразование массива байтов в строку (типа RawString)-ТОЛЬКО для
        /// маркированной продукции   
        /// </summary>
        /// <param name="iBytes">исходный массив байтов</param>
        /// <returns>результат</returns>
        public static string ByteToString(byte[] iBytes)
            {
            // In ASCII decoding, bytes above 0x7F become '?'.
            return Encoding.ASCII.GetString(iBytes);
            }

        /// <summary>
        /// Преобразование строки (типа RawString) в массив байтов-ТОЛЬКО для
        /// маркированной продукции   
        /// </summary>
        /// <param name="iSource">исходная строка</param>
        /// <returns>результат</returns>
        public static byte[] StringToByte(string iSource)
            {
            // Characters outside ASCII are encoded as '?'.
            return Encoding.ASCII.GetBytes(iSource);
            }

        public static string PrepareTagValue(string iRawHexString, int iTrimLeftByteCount)
            {
            byte[] Bytes = HexStringToByte(iRawHexString);
            // This drops leading bytes. For example, "01 02 41 42" with a trim of 2 leaves 41 42,
            // which is "AB". A count past the end gives "".
            Bytes = Bytes.Skip(iTrimLeftByteCount).ToArray();
            return ByteToString(Bytes);
            }

        /// <summary>Переделанняа GetVLN из С2Help.dll на C#</summary>
        public static string GetVLN(int iSource, int iTargetPadCount)
            {
            // The int always gives 4 bytes. For example, 300 becomes 2C 01 00 00 once
            // little-endian order is enforced.
            List<byte> Bytes = BitConverter.GetBytes(iSource).ToList();
            if (!BitConverter.IsLittleEndian) Bytes.Reverse();
            // Zero bytes are added up to iTargetPadCount. A count below 4 never truncates, so the
            // result keeps 4 bytes.
            while (Bytes.Count < iTargetPadCount)
                {
                Bytes.Add(0);
                }
            // Encoding.Default is the system ANSI code page, so the text can differ between
            // machines.
            return Encoding.Default.GetString(Bytes.ToArray());
            }

        /// <summary>Переделанняа ParseTLV из C2Reg.dll на C#</summary>
        public static Dictionary<String, String> ParseRegistrationTlvText(String iTlvText)
            {
            var Lines = StringHelper.GetLines(iTlvText, true);
            var MatchPairs = Lines
                .Select(line => line.Split(",", 2))
                .Select(parts => (parts[0], parts[1]));
            // A repeated tag on two lines makes ToDictionary throw ArgumentException.
            return MatchPairs.ToDictionary(x => x.Item1, y => y.Item2);
            }

        static String ByteArrayToHexString(Byte[] iBytes, Boolean iAddSpaces)
            {
            // BitConverter gives uppercase pairs such as "0A-1B". The dashes become spaces or are
            // removed.
            return BitConverter.ToString(iBytes).Replace("-", iAddSpaces ? " " : "");
            }

        /// <summary>Переделанняа String2HexString из С2Help.dll на C#</summary>
        public static string String2HexString(string iSource)
            {
            // UTF-8 is used here, so "Я" gives "D0AF". PrepareTagValue only reverses this for
            // ASCII text.
            var utf8Bytes = Encoding.UTF8.GetBytes(iSource);

            string hexValue = ByteArrayToHexString(utf8Bytes, false);

            return hexValue;
            }
        }
    }
