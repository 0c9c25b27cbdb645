/*
 * Entry point: constructing Form1 does all setup, and Application.Run pumps messages without a
 * main form.
 */
using System;
using System.Windows.Forms;

namespace RSSBalloon
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            new Form1();
            Application.Run();

        }
    }
}
