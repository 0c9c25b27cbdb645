/*
 * Puts two ShowPanels on one form, one built with no data and one built with a title and link. A
 * WinForms timer fires after three seconds and gives the first panel its title and link through
 * setData, so the change can be seen while Application.Run pumps messages.
 */
using System;
using System.Windows.Forms;
using RSSRead;

namespace ShowPanelExample
{
    static class Program
    {
        // A loading ShowPanel and one with an article; three seconds later the first gets its article.
        [STAThread]
        static void Main()
        {
            Form form = new Form();
            form.Text = "ShowPanel";
            form.Width = 900;

            ShowPanel loading = new ShowPanel();
            ShowPanel article = new ShowPanel("An article", "http://two.example/1");
            loading.Dock = article.Dock = DockStyle.Top;
            form.Controls.Add(article);
            form.Controls.Add(loading);

            Timer timer = new Timer();
            timer.Interval = 3000;
            timer.Tick += delegate
            {
                // Stopping first makes the tick run only once.
                timer.Stop();
                loading.setData("Another article", "http://one.example/1");
            };
            timer.Start();

            Application.Run(form);
        }
    }
}
