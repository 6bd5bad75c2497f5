/*
 * Turns text and decimals into number strings: a filter that keeps only digits, minus signs and
 * the first dot, a builder of .NET custom numeric format strings, and a spelling of an amount in
 * Thai baht and satang words. The Thai path splits the decimal's text at the dot, spells each part
 * with GetThaiNumberText, and then patches the joined words with three replacements.
 */
using System;
using System.Text;

namespace SolnoVan.Sky
{
    public static class ConversionHelper
    {
        /// <summary>
        /// Commas, spaces and other characters are dropped, and a minus is kept wherever it
        /// appears, so "1,234.5.6" gives "1234.56".
        /// </summary>
        public static string ConvertToDecimalString(string s)
        {
            StringBuilder newString = new StringBuilder();
            bool hasDot = false;
            foreach (var c in s)
            {
                if (c >= '0' && c <= '9')
                {
                    newString.Append(c);
                }
                else if (c == '-')
                {
                    newString.Append(c);
                }
                else if (c == '.')
                {
                    if (!hasDot) // Don't add another .
                        newString.Append(c);

                    hasDot = true;
                }
            }

            return newString.ToString();
        }

        /// <summary>
        /// Scale 2 with commas gives "#,##0.00" and scale 0 gives "0"; each zero after the dot
        /// forces one fraction digit.
        /// </summary>
        public static string GetCurrencyFormat(byte scale, bool isDisplayComma = false)
        {
            var currency = string.Empty;
            var fraction = string.Empty;
            for (var i = 0; i < scale; i++)
                fraction += "0";

            if (isDisplayComma)
                currency = "#,##0";
            else
                currency = "0";

            return currency + (scale > 0 ? "." + fraction : "");
        }

        public static string GetNumberInThaiText(decimal decimalValue)
        {
            var result = "";
            var money = "";
            var pointText = "";

            var value = decimalValue.ToString();
            var integerPart = value;
            var pointValue = "00";

            // หาเศษของเงิน
            var dotPos = value.IndexOf(".");

            // Two zeros are appended so that a single fraction digit still yields two: 21.5
            // becomes "21.500", which gives "21" and "50".
            if (dotPos != -1)
            {
                value = value + "00";
                integerPart = value.Substring(0, dotPos);      //เก็บจำนวนเต็มของเงิน
                pointValue = value.Substring(dotPos + 1, 2);   //เก็บเศษของเงิน
            }

            money = GetThaiNumberText(integerPart) + "บาท";

            if (pointValue == "00")
                pointText = "ถ้วน";
            else
                pointText = GetThaiNumberText(pointValue) + "สตางค์";

            result = money + pointText;
            // The leading one-ten is cut first, so for 21 the raw "สองสิบหนึ่ง" becomes
            // "ยี่สิบเอ็ด" through the next two replacements; they run over the baht and satang
            // words alike.
            result = result.Replace("หนึ่งสิบ", "สิบ");
            result = result.Replace("สองสิบ", "ยี่สิบ");
            result = result.Replace("สิบหนึ่ง", "สิบเอ็ด");

            return result;
        }

        private static string GetThaiNumberText(string Value)
        {
            var result = "";

            // Index i counts places from the right, and place 0 takes only the digit word, which
            // is empty for zero, so 50 spells just the tens.
            for (var i = 0; i < Value.Length; i++)
            {
                var digit = Value.Substring(Value.Length - i - 1, 1);

                if (i == 0)
                    result = NumberRegintToThai(digit);
                else
                {
                    // Places cycle every six, so place 6 reuses the million word and place 7 the
                    // tens word.
                    var position = (i % 6).ToString();

                    // A zero digit adds nothing except at a million place, where the unit word is
                    // still added.
                    if (digit != "0" || position == "0")
                        result = NumberRegintToThai(digit) + NumberDigitToThai(position) + result;
                }
            }

            return result;
        }

        /// <summary>
        /// A "0" or any other input gives an empty string, which lets callers drop zeros by plain
        /// concatenation.
        /// </summary>
        private static string NumberRegintToThai(string Value)
        {
            string result;

            switch (Value)
            {
                case "1":
                    result = "หนึ่ง";
                    break;

                case "2":
                    result = "สอง";
                    break;

                case "3":
                    result = "สาม";
                    break;

                case "4":
                    result = "สี่";
                    break;

                case "5":
                    result = "ห้า";
                    break;

                case "6":
                    result = "หก";
                    break;

                case "7":
                    result = "เจ็ต";
                    break;

                case "8":
                    result = "แปด";
                    break;

                case "9":
                    result = "เก้า";
                    break;

                default:
                    result = "";
                    break;
            }

            return result;
        }

        /// <summary>
        /// Position 0 stands for the million that closes each six-digit group; other unmatched
        /// values give an empty string.
        /// </summary>
        private static string NumberDigitToThai(string position)
        {
            string result;

            switch (position)
            {
                case "0":
                    result = "ล้าน";
                    break;

                case "1":
                    result = "สิบ";
                    break;

                case "2":
                    result = "ร้อย";
                    break;

                case "3":
                    result = "พัน";
                    break;

                case "4":
                    result = "หมื่น";
                    break;

                case "5":
                    result = "แสน";
                    break;

                default:
                    result = "";
                    break;
            }

            return result;
        }
    }
}
