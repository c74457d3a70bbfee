using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace ObroMex
{
    public partial class ErrorWindow : Window
    {
        private string messageValue = "";
        private bool btValue = false;

        public ErrorWindow()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Same registration as MessageWindow; a non-Window1 owner is ignored after
        /// InitializeComponent.
        /// </summary>
        public ErrorWindow(Window myWindow)
        {
            try
            {
                InitializeComponent();
                ((Window1)myWindow).myWindowMessage = this;
            }
            catch (Exception ex)
            {
            }
        }

        public ErrorWindow(Window myWindow,bool isPlayer)
        {
            InitializeComponent();
            ((PlayerWindow)myWindow).myWindowMessage = this;
        }
        /// <summary>
        /// Blocks until closed. btValue is never set to true in this class, so this always returns
        /// false and serves only to display the message; a window that cannot be shown passes the
        /// message to a plain message box.
        /// </summary>
        public bool Show(string strMessage)
        {
            try
            {
                txtExplain.Text = strMessage;
                txtExplain.TextAlignment = TextAlignment.Right;
                this.ShowDialog();
                return btValue;
            }
            catch (Exception ex)
            {
                MessageBox.Show(strMessage);
            }
            return false;
        }
        /// <summary>
        /// Builds the window with the message already in place, so a plain Show displays it.
        /// </summary>
        public ErrorWindow(string strMessage)
        {
            InitializeComponent();
            messageValue = strMessage;
            txtExplain.Text = messageValue;
            txtExplain.TextAlignment = TextAlignment.Right;
        }

        public bool ResultValue()
        {
            return btValue;
        }

        private void btClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btYes_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
