namespace SolnoVan.Windows
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Globalization;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;
    using Ⴍ;

    /// <summary>Rich text box with support for some additional methods and properties for formatted text printing.</summary>
    public class SCRichTextBox : RichTextBox
    {
        private Dictionary<SCFontStyle, FontProperty> fontStyles;
        private HybridDictionary rtfFontFamilies;          // Dictionary for RTF font family strings.
        private float dpiCurrentX;                         // The current system's horizontal DPI.
        private float dpiCurrentY;                         // The current system's vertical DPI.
        private IContainer components;

        /// <summary>Flags for converting an enhanced metafile to a Windows metafile.</summary>
        private enum EmfToWmfBitsFlags
        {
            EmfToWmfBitsFlagsDefault = 0
        }

        /// <summary>
        /// This is used only by the bulleted InsertLine overloads. The constructor's
        /// SelectionIndent of 12 is set separately.
        /// </summary>
        private int indentSize = 12;

        /// <summary>Indent size per bullet level.</summary>
        public int IndentSize
        {
            get { return this.indentSize; }
            set { this.indentSize = value; }
        }

        /// <summary>Rich text box with support for some additional methods and properties for formatted text printing.</summary>
        public SCRichTextBox()
        {
            // These defaults must be set before LoadFontStyles, because the styles copy BackColor
            // and ForeColor at this point. Changing BackColor later does not update the styles
            // that already hold the old colors.
            base.BorderStyle = BorderStyle.None;   // Change defaults
            base.BackColor = Color.White;
            base.ReadOnly = true;
            base.AutoWordSelection = false;

            SelectionIndent = 12;
            SelectionRightIndent = 12;
            BulletIndent = 12;

            LoadFontStyles();                      // [Sets and] Loads the current collection of predefined font styles.
            LoadRTFFontFamilies();                 // Defines and loads the RTF font family strings into a HybridDictionary.
        }

        /// <summary>Loads the current collection of predefined font styles.</summary>
        private void LoadFontStyles()
        {
            // Every SCFontStyle passed to ApplyFontStyle or SetFontStyle must be added here, or
            // the lookup throws KeyNotFoundException. Adding the same style twice throws
            // ArgumentException.
            fontStyles = new Dictionary<SCFontStyle, FontProperty>();

            float fontSize = 10;                                     // The current base font size
            Font font = new Font(this.Font.Name, fontSize); // The current base font
            this.fontStyles.Add(SCFontStyle.Normal, new FontProperty(font, this.ForeColor, this.BackColor));

            font = new Font(this.Font.Name, fontSize);
            this.fontStyles.Add(SCFontStyle.Emphasized, new FontProperty(font, Color.Red, this.BackColor));

            font = new Font(this.Font.Name, fontSize + 4);
            this.fontStyles.Add(SCFontStyle.Heading1, new FontProperty(font, Color.White, Color.Blue));

            font = new Font(this.Font.Name, fontSize + 2);
            this.fontStyles.Add(SCFontStyle.Heading2, new FontProperty(font, Color.Blue, this.BackColor));
            font = new Font(this.Font.Name, fontSize, FontStyle.Bold);
            this.fontStyles.Add(SCFontStyle.Heading3, new FontProperty(font, Color.Blue, this.BackColor));
            font = new Font(this.Font.Name, fontSize, FontStyle.Underline);
            this.fontStyles.Add(SCFontStyle.Heading4, new FontProperty(font, Color.Blue, this.BackColor));
            // Style1 through Value share this single Font instance. SetFontStyle replaces the
            // reference for one style and leaves the others as they are.
            font = new Font(this.Font.Name, fontSize);
            this.fontStyles.Add(SCFontStyle.Style1, new FontProperty(font, this.ForeColor, this.BackColor));
            this.fontStyles.Add(SCFontStyle.Style2, new FontProperty(font, this.ForeColor, this.BackColor));
            this.fontStyles.Add(SCFontStyle.Style3, new FontProperty(font, this.ForeColor, this.BackColor));
            this.fontStyles.Add(SCFontStyle.Style4, new FontProperty(font, this.ForeColor, this.BackColor));
            this.fontStyles.Add(SCFontStyle.Title, new FontProperty(font, this.ForeColor, this.BackColor));
            
            this.fontStyles.Add(SCFontStyle.Topic, new FontProperty(font, Color.Blue, this.BackColor));
            this.fontStyles.Add(SCFontStyle.Value, new FontProperty(font, this.ForeColor, this.BackColor));
        }

        /// <summary>Defines and loads the RTF font family strings into a HybridDictionary.</summary>
        private void LoadRTFFontFamilies()
        {
            this.rtfFontFamilies = new HybridDictionary();

            this.rtfFontFamilies.Add(FontFamily.GenericMonospace.Name, @"\fmodern");
            this.rtfFontFamilies.Add(FontFamily.GenericSansSerif.Name, @"\fswiss");
            this.rtfFontFamilies.Add(FontFamily.GenericSerif.Name, @"\froman");
            // The "\fnil" key is the fallback that GetFontTableAsRTF looks up for any family not
            // listed above, so it must stay in this table.
            this.rtfFontFamilies.Add(@"\fnil", @"\fnil");                                   // Unknown font family

            // Measure the current DPI
            Graphics graphics = this.CreateGraphics();
            try
            {
                this.dpiCurrentX = graphics.DpiX;
                this.dpiCurrentY = graphics.DpiY;
            }

            finally
            {
                if (graphics != null)
                    graphics.Dispose();
            }
        } // End of LoadRTFFontFamilies method

        /// <summary>Inserts an Image object at the current caret position as an RTF string.</summary>
        /// <param name="image">The image to insert.</param>
        public void InsertImage(Image image)
        {
            StringBuilder rs = new StringBuilder();                                     // RTF string to hold the image.

            // The font table comes before the picture, so SelectedRtf receives a complete RTF
            // group that replaces the current selection at the caret.
            rs.Append(@"{\rtf1");                                                       // Start the RTF string.

            rs.Append(GetFontTableAsRTF(this.Font));                                    // Add the font table.

            rs.Append(GetImagePrefixAsRTF(image));                                      // Specify the picture header.

            rs.Append(GetImageAsRTF(image));                                            // Specify the image.

            rs.Append(@"}");
            SelectedRtf = rs.ToString();                                                // Redefine selected text to the new RTF string.

        } // End of InsertImage method

        /// <summary>Builds the RTF picture header for the specified image.</summary>
        /// <param name="image">The image to describe.</param>
        /// <returns>RTF picture header string.</returns>
        private string GetImagePrefixAsRTF(Image image)
        {
            StringBuilder rs = new StringBuilder();

            // Add the size information for the image
            int picw = (int)Math.Round(image.Width / this.dpiCurrentX * 2540);          // Width in hundredths of a millimeter.
            int pich = (int)Math.Round(image.Height / this.dpiCurrentY * 2540);         // Height in hundredths of a millimeter.
            int picwgoal = (int)Math.Round(image.Width / this.dpiCurrentX * 1440);      // Width in twips.
            int pichgoal = (int)Math.Round(image.Height / this.dpiCurrentY * 1440);     // Height in twips.

            rs.Append(@"{\pict\wmetafile8");                                            // Specify that the image is a WMF image.
            rs.Append(@"\picw");
            rs.Append(picw);
            rs.Append(@"\pich");
            rs.Append(pich);
            rs.Append(@"\picwgoal");                                                    // Specify the width of the image.
            rs.Append(picwgoal);
            rs.Append(@"\pichgoal");                                                    // Specify the height of the image.
            rs.Append(pichgoal);
            rs.Append(" ");

            return rs.ToString();
        } // End of GetImagePrefixAsRTF method

        /// <summary>Converts an Image object to the hexadecimal data of a Windows metafile for RTF.</summary>
        /// <param name="image">The image to convert.</param>
        /// <returns>RTF image string.</returns>
        private string GetImageAsRTF(Image image)
        {
            StringBuilder rs = null;
            MemoryStream stream = null;
            Graphics graphics = null;
            Metafile metafile = null;
            string rtf;

            try
            {
                rs = new StringBuilder();                               // RTF string to hold the image.
                stream = new MemoryStream();
                using (graphics = this.CreateGraphics())
                {
                    // The metafile is created against the screen device context, and the handle
                    // must be released before that Graphics is disposed.
                    IntPtr ipDC = graphics.GetHdc();
                    metafile = new Metafile(stream, ipDC);
                    graphics.ReleaseHdc(ipDC);
                }
                // Drawing at the image's own pixel size keeps the metafile contents consistent
                // with the picw and pich values in the picture header.
                using (graphics = Graphics.FromImage(metafile))
                    graphics.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height));


                // The handle is taken only after the drawing Graphics has been disposed, so the
                // recorded picture is complete when it is converted.
                IntPtr enh_metafile = metafile.GetHenhmetafile();

                // The first call passes no buffer and only returns the number of bytes needed. The
                // second call fills a buffer of exactly that size, so both calls must use the same
                // handle, mapping mode and flags.
                uint bufferSize = GdipEmfToWmfBits(enh_metafile, 0, null, 8, EmfToWmfBitsFlags.EmfToWmfBitsFlagsDefault);

                byte[] buffer = new byte[bufferSize];
                GdipEmfToWmfBits(enh_metafile, bufferSize, buffer, 8, EmfToWmfBitsFlags.EmfToWmfBitsFlagsDefault);

                // Each byte becomes two uppercase hex digits, so the RTF picture data is twice the
                // buffer length. For example, a 1000-byte metafile becomes 2000 characters.
                for (int i = 0; i < buffer.Length; i++)
                    rs.Append(buffer[i].ToString("X2"));

                rtf = rs.ToString();
            }
            finally
            {
                if (graphics != null)
                    graphics.Dispose();
                if (metafile != null)
                    metafile.Dispose();
                if (stream != null)
                    stream.Close();
            }

            return (rtf);
        } // End of GetImageAsRTF method

        /// <summary>Builds the RTF font table for the specified font.</summary>
        /// <param name="font">The font to describe.</param>
        /// <returns>RTF font table string.</returns>
        private string GetFontTableAsRTF(Font font)
        {
            StringBuilder rs = new StringBuilder();

            rs.Append(@"{\fonttbl");
            rs.Append(@"{\f0");

            // Only the generic monospace, sans-serif and serif family names map to a specific RTF
            // family. Any other family is written as \fnil.
            if (this.rtfFontFamilies.Contains(font.FontFamily.Name))
                rs.Append(this.rtfFontFamilies[font.FontFamily.Name]);
            else
                rs.Append(this.rtfFontFamilies[@"\fnil"]);                      // Unknown font family

            rs.Append(@"\fcharset0 ");
            rs.Append(font.Name);
            rs.Append(@";}}");

            return rs.ToString();
        } // End of GetFontTableAsRTF method

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        /// <summary>Inserts a line into the rich text box using the normal (default) font style.</summary>
        /// <param name="text">The text to insert.</param>
        public void InsertLine(string text)
        {
            // No line break is appended, so the text must contain its own.
            ApplyFontStyle(SCFontStyle.Normal);
            this.SelectedText = String.Format(CultureInfo.CurrentCulture, @"{0}", text);
        }

        /// <summary>Inserts a line into the rich text box using the specified font style.</summary>
        /// <param name="text">The text to insert.</param>
        /// <param name="style">Font style to use.</param>
        public void InsertLine(string text, SCFontStyle style)
        {
            ApplyFontStyle(style);
            this.SelectedText = String.Format(CultureInfo.CurrentCulture, @"{0}", text);
        }

        /// <summary>Inserts a line into the rich text box using the specified font style.</summary>
        /// <param name="text">The text to insert.</param>
        /// <param name="style">Font style to use.</param>
        /// <param name="bulletLevel">The bullet indent level to use.</param>
        public void InsertLine(string text, SCFontStyle style, int bulletLevel)
        {
            int previousIndent = SelectionIndent;                                              // Save current indent size.
            ApplyFontStyle(style);                                                  // Change current style.

            // The indent grows with the level. For example, with an IndentSize of 12, level 2
            // gives 24 and level 0 gives no indent.
            SelectionIndent = this.indentSize * bulletLevel;                        // Set the new indent size.
            // Bullet formatting is turned on only around this insert and then turned off again,
            // and the saved indent is restored, so text inserted afterward is not bulleted. No
            // line break is added, so the text must carry its own.
            SelectionBullet = true;                                                 // Turn on bullet formatting at start of line.
            this.SelectedText = string.Format(CultureInfo.CurrentCulture, @"{0}", text); // Insert text. 
            SelectionBullet = false;                                                // Turn off bullet formatting at end of line.
            SelectionIndent = previousIndent;                                       // Restore the previous indent size.

        } // End of InsertLine method

        /// <summary>Inserts an array of lines into the rich text box using the specified font style.</summary>
        /// <param name="texts">The texts to insert.</param>
        /// <param name="style">Font style to use.</param>
        /// <param name="bulletLevel">The bullet indent level to use.</param>
        public void InsertLine(string[] texts, SCFontStyle style, int bulletLevel)
        {
            int previousIndent = SelectionIndent;                                              // Save current indent size

            SelectionIndent = this.indentSize * bulletLevel;
            SelectionBullet = true;

            // The style is applied again before each element, so every element gets it. A null
            // array or element follows the usual SelectedText and Length behavior.
            for (int i = 0; i < texts.Length; i++)
            {
                ApplyFontStyle(style);                                              // Change current style
                this.SelectedText = string.Format(CultureInfo.CurrentCulture, @"{0}", texts[i]); // Insert text. 
            }

            SelectionBullet = false;
            SelectionIndent = previousIndent;                                       // Restore the previous indent size

        } // End of InsertLine method

        /// <summary>Inserts text into the rich text box using the normal (default) font style.</summary>
        /// <param name="text">The text to insert.</param>
        public void InsertText(string text)
        {
            ApplyFontStyle(SCFontStyle.Normal);
            this.SelectedText = text;
        }

        /// <summary>Inserts text into the rich text box using the specified font style.</summary>
        /// <param name="text">The text to insert.</param>
        /// <param name="style">Font style to use.</param>
        public void InsertText(string text, SCFontStyle style)
        {
            ApplyFontStyle(style);
            this.SelectedText = text;
        }

        /// <summary>Inserts into the rich text box an array of text strings, each using its own corresponding font style,
        /// separated by a common separator string.</summary>
        /// <param name="texts">The text strings to insert.</param>
        /// <param name="styles">The font styles to use, corresponding to each text string.</param>
        /// <param name="separatorText">The string to use as a separator between each text string.</param>
        public void InsertText(string[] texts, SCFontStyle[] styles, string separatorText)
        {
            SCFontStyle currentStyle = SCFontStyle.Normal;  // Current font style.

            // Cycle through the text/style arrays and apply each.
            for (int i = 0; i < texts.Length; i++)
            {
                // The separator goes only between items, never before the first or after the last,
                // and always uses the Normal style.
                if (i != 0 && !String.IsNullOrEmpty(separatorText))
                {
                    ApplyFontStyle(SCFontStyle.Normal);
                    this.SelectedText = separatorText;
                }

                // If there are fewer styles than texts, the last style given is reused. For
                // example, three texts with one style all use styles[0], and an empty styles array
                // leaves everything Normal.
                if (styles.Length > i)
                    currentStyle = styles[i];

                ApplyFontStyle(currentStyle);
                this.SelectedText = texts[i];
            }
        } // End of InsertText method

        /// <summary>Inserts into the rich text box an array of text strings, each using its own corresponding font style,
        /// each followed by its corresponding end string.</summary>
        /// <param name="texts">The text strings to insert.</param>
        /// <param name="styles">The font styles to use, corresponding to each text string.</param>
        /// <param name="endTexts">The strings to insert after each corresponding text string.</param>
        public void InsertText(string[] texts, SCFontStyle[] styles, string[] endTexts)
        {
            SCFontStyle currentStyle = SCFontStyle.Normal;  // Current font style.

            for (int i = 0; i < texts.Length; i++)
            {
                if (styles.Length > i)
                    currentStyle = styles[i];

                ApplyFontStyle(currentStyle);
                this.SelectedText = texts[i];

                // If there are fewer end strings than texts, the later texts get none. Null or
                // empty end strings are skipped.
                if (endTexts.Length > i && !String.IsNullOrEmpty(endTexts[i]))
                {
                    ApplyFontStyle(SCFontStyle.Normal);
                    this.SelectedText = endTexts[i];
                }
            }
        } // End of InsertText method

        /// <summary>Inserts text into the rich text box using the specified character formats.</summary>
        /// <param name="text">The text to insert.</param>
        /// <param name="font">Font format for the selection.</param>
        /// <param name="foreColor">Text color format for the selection.</param>
        /// <param name="backColor">Background color format for the selection.</param>
        public void InsertText(string text, Font font, Color foreColor, Color backColor)
        {
            // This formatting stays on the caret for later inserts until another style is applied.
            SelectionFont = font;
            SelectionColor = foreColor;
            SelectionBackColor = backColor;
            this.SelectedText = text;

        }

        /// <summary>Inserts topic and value as a line in the rich text box using the topic and value font styles.</summary>
        /// <param name="topicText">The topic string.</param>
        /// <param name="valueText">The value string.</param>
        /// <param name="separatorText">The string to separate the topic and value strings.</param>
        public void InsertTopicValue(string topicText, string valueText, string separatorText)
        {
        
            ApplyFontStyle(SCFontStyle.Topic);
            // A space always follows the separator. For example, "Name" and ":" give "Name: "
            // followed by the value in the Value style.
            this.SelectedText = string.Format(CultureInfo.CurrentCulture, @"{0}{1} ", topicText, separatorText);  // Insert topic text;
            ApplyFontStyle(SCFontStyle.Value);
            this.SelectedText = string.Format(CultureInfo.CurrentCulture, @"{0}", valueText);  // Insert value text;
        }

        /// <summary>Sets or customizes the specified predefined font styles.</summary>
        /// <param name="style">The predefined font style to set.</param>
        /// <param name="font">The font to use.</param>
        /// <param name="foreColor">The foreground color to use.</param>
        /// <param name="backColor">The background color to use.</param>
        public void SetFontStyle(SCFontStyle style, Font font, Color foreColor, Color backColor)
        {
            // Only text inserted after this call uses the new settings, because ApplyFontStyle
            // reads the dictionary at insert time. Text already in the box keeps its formatting.
            FontProperty fs = this.fontStyles[style];
            fs.Font = font;
            fs.Color = foreColor;
            fs.BackColor = backColor;
        }

        /// <summary>Sets or customizes the specified predefined font style.</summary>
        /// <param name="style">The predefined font style to set.</param>
        /// <param name="font">The font to use.</param>
        public void SetFontStyle(SCFontStyle style, Font font)
        {
            FontProperty fs = this.fontStyles[style];
            fs.Font = font;
        }

        /// <summary>Sets or customizes the specified color for the specified predefined font style.</summary>
        /// <param name="style">The predefined font style to set.</param>
        /// <param name="color">The color to use.</param>
        /// <param name="isForeColor">Indicates whether the color to set is the foreground (true) or background (false).</param>

        public void SetFontStyle(SCFontStyle style, Color color, bool isForeColor)
        {
            FontProperty fs = this.fontStyles[style];
            if (isForeColor)
                fs.Color = color;
            else
                fs.BackColor = color;
        } // End of SetFontStyle method

        /// <summary>Scrolls the rich text box to its first lines.</summary>
        public void ScrollToHome()
        {
            SelectionStart = 0;
            ScrollToCaret();
        }

        /// <summary>Scrolls the rich text box to its last lines.</summary>
        public void ScrollToEnd()
        {

            // Text.Length puts the caret after the last character, so ScrollToCaret shows the
            // final lines.
            SelectionStart = Text.Length;
            ScrollToCaret();
        }


        /// <summary>Applies a user-specified predefined font style for the rich text box control.</summary>
        /// <param name="style">One of the predefined user-specified font styles for the rich text box control.</param>
        private void ApplyFontStyle(SCFontStyle style)
        {
            // This formats the caret position, so the next SelectedText assignment takes these
            // settings.
            SelectionFont = this.fontStyles[style].Font;
            SelectionColor = this.fontStyles[style].Color;
            SelectionBackColor = this.fontStyles[style].BackColor;
        }

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                    components.Dispose();

            base.Dispose(disposing);
        }

        #region Metafile functions Metafile functions

        /// <summary>
        /// GdipEmfToWmfBits
        /// </summary>
        /// <param name="handle">Handle</param>
        /// <param name="bufferSize">BufferSize</param>
        /// <param name="buffer">Buffer</param>
        /// <param name="mappingMode">MappingMode</param>
        /// <param name="flags">Flags</param>
        /// <returns>UInt32</returns>
        [DllImport("gdiplus.dll", EntryPoint = "GdipEmfToWmfBits")]
        private extern static uint GdipEmfToWmfBits(IntPtr handle, uint bufferSize, byte[] buffer, int mappingMode, EmfToWmfBitsFlags flags);

        #endregion

        internal static void SetSelectionMode(DataGridView grid, DataGridViewSelectionMode mode, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 111:
                    grid.SelectionMode = mode;
                    return;
                default:
                    while (true) { }
            }
        }

        internal static DataGridViewCellStyle GetColumnHeadersStyle(DataGridView grid, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 125:
                    return grid.ColumnHeadersDefaultCellStyle;
                default:
                    while (true) { }
            }
        }
    }

}
