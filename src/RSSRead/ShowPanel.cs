/*
 * Shows one article as a flat, left-docked button whose text and tooltip are the title. A click
 * opens the stored URL with the system's default handler, and only for absolute http or https
 * addresses.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;

namespace RSSRead
{
    public class ShowPanel : Button
    {
        public string URL;

        private ToolTip toolTip;

        public ShowPanel()
        {
            Name = "Article";

            // The placeholder constructor leaves URL null; TryCreate rejects null, so clicking it
            // does nothing.
            Text = "Now loading...";

            Dock = DockStyle.Left;
            FlatStyle = FlatStyle.Flat;

            Click += new System.EventHandler(this.showPanel_Click);

            // The button is 185 px narrower than the primary screen and one line tall at 25 px.
            Size = new Size(Screen.PrimaryScreen.Bounds.Width - 185, 25);

            ImageAlign = ContentAlignment.MiddleLeft;

            toolTip = new ToolTip();
            toolTip.SetToolTip(this, this.Text);

            toolTip.ShowAlways = true;

        }

        public ShowPanel(string title, string URL)
        {
            this.URL = URL;

            Name = "Article";

            Text = title;

            Dock = DockStyle.Left;
            FlatStyle = FlatStyle.Flat;

            Click += new System.EventHandler(this.showPanel_Click);

            Size = new Size(Screen.PrimaryScreen.Bounds.Width - 185, 25);

            ImageAlign = ContentAlignment.MiddleLeft;

            toolTip = new ToolTip();
            toolTip.SetToolTip(this, this.Text);

            toolTip.ShowAlways = true;
        }


        private void showPanel_Click(Object sender, EventArgs e)
        {
            Uri uri;

            try
            {
                // Errors from Process.Start are caught below and ignored, so a failed launch
                // leaves the button as it was.
                if (Uri.TryCreate(this.URL, UriKind.Absolute, out uri)
                    && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
                {
                    Process.Start(this.URL);
                }
            }
            catch (InvalidOperationException)
            {

            }
            catch (Win32Exception)
            {

            }
        }

        public void setTooltip(string str)
        {
            this.toolTip.SetToolTip(this, str);
        }

        /// <summary>
        /// Keeps the text, link and tooltip in step when a panel is reused for another article.
        /// </summary>
        public void setData(String title, String url)
        {
            Text = title;
            URL = url;
            setTooltip(title);
        }
    }
}
