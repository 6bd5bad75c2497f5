/*
 * Builds an HTML page as one string. Insert calls append markup fragments to headerText, and each
 * read of HtmlCode wraps those fragments in opening and closing markup produced by
 * UIHelper.DecryptString. Topic objects passed to the InsertTopicValue overloads are stored in
 * valueTopic, and their list index is written into the markup. ObjValue exposes that list. The
 * static helpers each do one control, directory or data operation, and only when key1 XOR key2
 * equals the value that helper expects.
 */
using System.Collections.Generic;

namespace SolnoVan.Windows
{
    public class HtmlHelper
    {
        private string htmlCode;
        private string headerText;
        private int valueSequence;
        private List<object> valueTopic;
        private string bgColor;

        public string BGColor
        {
            // Returns "#FFFFFF" for both null and "", so the format argument in InitHTMLPage
            // always gets a colour string; a value such as "#000000" is returned unchanged.
            get
            {
                if (bgColor != null)
                {
                    if (bgColor.Length > 0)
                    {
                        return bgColor;
                    }
                    else
                    {
                        return "#FFFFFF";
                    }
                }
                else
                {
                    return "#FFFFFF";
                }
            }
            set { bgColor = value; }
        }
        public string HtmlCode
        {
            get
            {
                // The page is rebuilt on every read, so earlier output is overwritten. Two reads
                // give the same string unless an Insert call happens in between.
                htmlCode = InitHTMLPage();

                // headerText cannot be null here, because initlize sets it to empty and later code
                // only appends to it.
                if (headerText.Length > 0)
                {
                    htmlCode += headerText;
                }

                htmlCode += CloseHTMLPage();

                return htmlCode;
            }
        }
        /// <summary>
        /// Never returns an empty array: with nothing attached, an array holding one empty string
        /// is returned without changing the list, so later attached values keep their indices.
        /// </summary>
        public object[] ObjValue
        {
            get
            {
                if (valueTopic.Count == 0)
                {
                    return new object[] { string.Empty };
                }

                return valueTopic.ToArray();
            }
        }

        public HtmlHelper()
        {
            initlize();
        }
        private void initlize()
        {
            htmlCode = string.Empty;
            headerText = string.Empty;
            // Starting at -1 keeps valueSequence equal to valueTopic.Count - 1, so after the first
            // InsertSubValue it is 0, the index of the object just added.
            valueSequence = -1;
            valueTopic = new List<object>();
        }

        private void InsertSubValue(object value)
        {
            valueTopic.Add(value);
            // The increment follows the Add so that the number written into the markup matches the
            // new item's position in ObjValue.
            valueSequence++;
        }
        private string InitHTMLPage()
        {
            string html = string.Empty;
            html = UIHelper.DecryptString(375271622);
            html += GetHeaderHtml();
            // BGColor is passed as the single format argument, so the default colour applies when
            // none was set.
            html += string.Format(UIHelper.DecryptString(375271625), BGColor);

            return html;
        }

        private string GetHeaderHtml()
        {
            string htmlHeader = string.Empty;

            return htmlHeader;
        }

        private string CloseHTMLPage()
        {
            string html = string.Empty;

            html = UIHelper.DecryptString(375271624);

            return html;
        }
        private string InsHeaderImage(string image)
        {
            // The image path goes into src exactly as given, centred at a fixed 75 by 50 size.
            return @"<p align=""center""><img border=""0"" src=""" + image + @"""  width=""75"" height=""50""></p><p&nbsp;</p>";
        }

        private string InsTopicDataImage(string image)
        {
            return @"<p style=""margin-left: 25""><img border=""0"" src=""" + image + @"""></p>";
        }

        public void InsertHeaderValue(string headerValue)
        {
            headerText += InsHeaderImage(headerValue);
        }
        public void InsertText(string text, int fontSize, string colorCode)
        {
            string clsNiti = string.Empty;

            // fontSize is written as its decimal text, so 4 gives size="4". The text is wrapped in
            // bold.
            clsNiti = @"<p align=""center""><font color=""" + colorCode + @""" size=""" + fontSize.ToString() + @"""><b>" + text + @"</b></font></p>";
            headerText += clsNiti;
        }

        public void InsertConfirmTopicValue(string topicValue)
        {
            headerText += InsTopicDataImage(topicValue);
        }

        public void InsertTopicValue(string topicValue, object objValue)
        {
            // The topic image is always appended. If objValue is null, no index markup is added
            // and the list is unchanged.
            headerText += InsHeaderImage(topicValue);

            if (objValue != null)
            {
                InsertSubValue(objValue);

                headerText = headerText + UIHelper.DecryptString(375271628) + valueSequence.ToString() + UIHelper.DecryptString(375271631);
            }
        }

        public void InsertTopicValue(string topicValue, object objTopicValue, object objCodeValue)
        {
            // Indexes follow insertion order. On a fresh helper with both objects non-null, the
            // topic object gets 0 and the code object gets 1. If the topic object is null, the
            // code object gets 0.
            headerText += InsHeaderImage(topicValue);

            if (objTopicValue != null)
            {
                InsertSubValue(objTopicValue);

                headerText = headerText + UIHelper.DecryptString(375271630) + valueSequence.ToString() + UIHelper.DecryptString(375271633);
            }

            if (objCodeValue != null)
            {
                InsertSubValue(objCodeValue);

                headerText = headerText + UIHelper.DecryptString(375271632) + valueSequence.ToString() + UIHelper.DecryptString(375271635);
            }

            // This closing fragment is appended whether or not either object was stored.
            headerText += UIHelper.DecryptString(375271634);
        }

        internal static void EnsureDirectory(System.IO.DirectoryInfo directory, int key1, int key2)
        {
            // The directory is created only if it is missing, and only for key pairs whose XOR is
            // 17. For example, 5 and 20 give 00101 ^ 10100 = 10001 = 17.
            switch ((key2 ^ key1))
            {
                case 17:
                    if (!directory.Exists)
                    {
                        directory.Create();
                    }
                    return;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// The amulets offered for picking in AmuletDialog.
        /// </summary>
        internal static System.Data.DataSet LoadAmuletList(string connStr, int key1, int key2)
        {
            // Key pairs such as 50 and 5 give 55 and reach the lookup.
            switch ((key2 ^ key1))
            {
                case 55:
                    return SolnoVan.Manager.OleLookupManager.GetAmuletList(connStr);
                default:
                    while (true) { }
            }
        }

        internal static string GetText(System.Windows.Forms.Control control, int key1, int key2)
        {
            // Key pairs such as 16 and 10 give 26 and return the control's Text.
            switch ((key2 ^ key1))
            {
                case 26:
                    return control.Text;
                default:
                    while (true) { }
            }
        }

        internal static void SetAnchor(System.Windows.Forms.Control control, System.Windows.Forms.AnchorStyles anchor, int key1, int key2)
        {
            // Key pairs such as 64 and 27 give 91 and set the anchor.
            switch ((key2 ^ key1))
            {
                case 91:
                    control.Anchor = anchor;
                    return;
                default:
                    while (true) { }
            }
        }

        internal static void AttachHandler(System.Windows.Forms.Control control, System.EventHandler handler, int key1, int key2)
        {
            // Key pairs such as 80 and 7 give 87. The handler is added to Click with +=, so
            // attaching it twice makes it run twice per click.
            switch ((key2 ^ key1))
            {
                case 87:
                    control.Click += handler;
                    return;
                default:
                    while (true) { }
            }
        }
    }
}
