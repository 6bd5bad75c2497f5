namespace SolnoVan.Windows
{
    using DataAccess;
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;

    internal sealed class StringCipher
    {
        private static readonly char[] keyChars;
        private static readonly string[] cache;

        static StringCipher()
        {
            ResourceStrings.RegisterResolver();
            byte[] token = Assembly.GetExecutingAssembly().GetName().GetPublicKeyToken();
            int length = token.Length;
            char[] chars = new char[length];
            int index = 0;
            while (index < length)
            {
                char[] target = chars;
                int position = index;
                int value = token[index] & 0xff;
                target[position] = (char) (value ^ (value << 4));
                index++;
            }
            keyChars = chars;
            cache = new string[14];
        }

        internal static string LookupString(int id)
        {
            int index = id ^ 1752227528;
            string result = cache[index];
            if (result != null)
            {
                return result;
            }
            string text;
            switch (index)
            {
                case 0:
                    text = "";
                    break;
                case 1:
                    text = "";
                    break;
                case 2:
                    text = "";
                    break;
                case 3:
                    text = "";
                    break;
                case 4:
                    text = "";
                    break;
                case 5:
                    text = "";
                    break;
                case 6:
                    text = "";
                    break;
                case 7:
                    text = "";
                    break;
                case 8:
                    text = "";
                    break;
                case 9:
                    text = "";
                    break;
                case 10:
                    text = "";
                    break;
                case 11:
                    text = "";
                    break;
                case 12:
                    text = "";
                    break;
                case 13:
                    text = "";
                    break;
                default:
                    text = null;
                    break;
            }
            int length = ResourceStrings.GetLength(text, 252, 230);
            char[] chars = new char[length];
            char[] key = keyChars;
            int keyLength = key.Length;
            for (int i = 0; i < length; i++)
            {
                chars[i] = (char) (ResourceStrings.GetCharAt(text, i, 682, 660) ^ key[(i + id) % keyLength]);
            }
            result = new string(chars);
            cache[index] = result;
            return result;
        }

        internal static void SetAppDomainData(AppDomain domain, string name, object data, int check1, int check2)
        {
            while ((check2 ^ check1) != 0x7f)
            {
            }
            domain.SetData(name, data);
        }
    }
}
