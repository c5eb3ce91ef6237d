namespace IDManager.CommonUtility
{
    using System.Windows.Forms;

    /// <summary>
    /// メッセージボックスを表示するメソッドを提供します。
    /// </summary>
    public static class ShowMessage
    {
        /// <summary>
        /// 現在、MessageBoxを表示しているかどうかを評価する値です。
        /// </summary>
        private static bool _isMessageBoxShown;

        /// <summary>
        /// メッセージボックスを表示しているかどうかを評価する値を取得します。
        /// </summary>
        public static bool IsMessageBoxShown => _isMessageBoxShown;

        /// <summary>
        /// Shows a warning message.
        /// </summary>
        /// <param name="message">
        /// The text to display in the message box.
        /// </param>
        /// <param name="caption">
        /// The text to display in the title bar of the message box.
        /// </param>
        public static void Warn(string message, string caption = "提示")
        {
            // The flag is raised only while the modal box is open, so other code can check
            // IsMessageBoxShown to avoid stacking dialogs.
            _isMessageBoxShown = true;
            // Show blocks until the user closes the box. If it throws, the flag stays true,
            // because this method has no finally block.
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            _isMessageBoxShown = false;
        }

        /// <summary>
        /// Warn。
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="message">message。</param>
        /// <param name="caption">caption。</param>
        public static void Warn(IWin32Window owner, string message, string caption)
        {
            _isMessageBoxShown = true;
            // The owner form is kept modal behind the box, and the box is centred on the owner
            // instead of being free-floating.
            MessageBox.Show(owner, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            _isMessageBoxShown = false;
        }

        /// <summary>
        /// Shows a warning message which means a message was successfully completed.
        /// </summary>
        /// <param name="message">
        /// The text to display in the message box.
        /// </param>
        /// <param name="caption">
        /// The text to display in the title bar of the message box.
        /// </param>
        public static void Information(string message, string caption)
        {
            _isMessageBoxShown = true;
            // MessageBoxIcon.Asterisk shows the information icon.
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            _isMessageBoxShown = false;
        }

        /// <summary>
        /// Information。
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="message">message。</param>
        /// <param name="caption">caption。</param>
        public static void Information(IWin32Window owner, string message, string caption)
        {
            _isMessageBoxShown = true;
            MessageBox.Show(owner, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            _isMessageBoxShown = false;
        }

        /// <summary>
        /// Shows an error message.
        /// </summary>
        /// <param name="message">
        /// The text to display in the message box.
        /// </param>
        /// <param name="caption">
        /// The text to display in the title bar of the message box.
        /// </param>
        public static void Error(string message, string caption)
        {
            _isMessageBoxShown = true;
            // MessageBoxIcon.Hand shows the error (stop) icon.
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            _isMessageBoxShown = false;
        }

        /// <summary>
        /// Error。
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="message">message。</param>
        /// <param name="caption">caption。</param>
        public static void Error(IWin32Window owner, string message, string caption)
        {
            _isMessageBoxShown = true;
            MessageBox.Show(owner, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            _isMessageBoxShown = false;
        }

        /// <summary>
        /// Shows an message box which has "Yes"/"No" button.
        /// </summary>
        /// <param name="message">
        /// The text to display in the message box.
        /// </param>
        /// <param name="caption">
        /// The text to display in the title bar of the message box.
        /// </param>
        /// <param name="defaultButton">
        /// The first button on the message box.
        /// </param>
        /// <returns>
        /// A <see cref="DialogResult"/> object.
        /// </returns>
        public static DialogResult YesNoQuestion(string message, string caption, MessageBoxDefaultButton defaultButton)
        {
            // Set before the try block so the finally block always has a raised flag to clear.
            _isMessageBoxShown = true;

            // The finally block clears the flag even when Show throws, unlike the OK-only methods
            // above.
            try
            {
                // Only DialogResult.Yes or No comes back, because the box has no close-to-cancel
                // option with these buttons.
                return MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, defaultButton);
            }
            finally
            {
                _isMessageBoxShown = false;
            }
        }

        /// <summary>
        /// YesNoQuestion。
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="message">message。</param>
        /// <param name="caption">caption。</param>
        /// <param name="defaultButton">defaultButton。</param>
        /// <returns>
        /// DialogResultオブジェクト。
        /// </returns>
        public static DialogResult YesNoQuestion(IWin32Window owner, string message, string caption, MessageBoxDefaultButton defaultButton)
        {
            // Same flag handling as the overload without an owner, with the box bound to the owner
            // window.
            _isMessageBoxShown = true;

            try
            {
                return MessageBox.Show(owner, message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, defaultButton);
            }
            finally
            {
                _isMessageBoxShown = false;
            }
        }

        /// <summary>
        /// Shows an message box which has "Yes"/"No"/"Cancel" button.
        /// </summary>
        /// <param name="message">
        /// The text to display in the message box.
        /// </param>
        /// <param name="caption">
        /// The text to display in the title bar of the message box.
        /// </param>
        /// <param name="defaultButton">
        /// The first button on the message box.
        /// </param>
        /// <returns>
        /// A <see cref="DialogResult"/> object.
        /// </returns>
        public static DialogResult YesNoCancelQuestion(string message, string caption, MessageBoxDefaultButton defaultButton)
        {
            // Closing the box with Escape or the title-bar button returns DialogResult.Cancel.
            _isMessageBoxShown = true;

            try
            {
                // defaultButton Button3 selects Cancel; the question icon is not used, and the
                // information icon is shown instead.
                return MessageBox.Show(message, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, defaultButton);
            }
            finally
            {
                _isMessageBoxShown = false;
            }
        }

        /// <summary>
        /// YesNoCancelQuestion。
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="message">message。</param>
        /// <param name="caption">caption。</param>
        /// <param name="defaultButton">defaultButton。</param>
        /// <returns>
        /// DialogResultオブジェクト。
        /// </returns>
        public static DialogResult YesNoCancelQuestion(IWin32Window owner, string message, string caption, MessageBoxDefaultButton defaultButton)
        {
            _isMessageBoxShown = true;

            try
            {
                return MessageBox.Show(owner, message, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, defaultButton);
            }
            finally
            {
                _isMessageBoxShown = false;
            }
        }

        /// <summary>
        /// Shows an message box which has "OK"/"Cancel" button.
        /// </summary>
        /// <param name="message">
        /// The text to display in the message box.
        /// </param>
        /// <param name="caption">
        /// The text to display in the title bar of the message box.
        /// </param>
        /// <param name="defaultButton">
        /// The first button on the message box.
        /// </param>
        /// <returns>
        /// A <see cref="DialogResult"/> object.
        /// </returns>
        public static DialogResult OkCancel(string message, string caption, MessageBoxDefaultButton defaultButton)
        {
            // Closing the box without choosing returns DialogResult.Cancel, so callers should test
            // for OK explicitly.
            _isMessageBoxShown = true;

            try
            {
                return MessageBox.Show(message, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, defaultButton);
            }
            finally
            {
                _isMessageBoxShown = false;
            }
        }

        /// <summary>
        /// OkCancel。
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="message">message。</param>
        /// <param name="caption">caption。</param>
        /// <param name="defaultButton">defaultButton。</param>
        /// <returns>
        /// DialogResultオブジェクト。
        /// </returns>
        public static DialogResult OkCancel(IWin32Window owner, string message, string caption, MessageBoxDefaultButton defaultButton)
        {
            // Same flag handling as the other owner overloads.
            _isMessageBoxShown = true;

            try
            {
                return MessageBox.Show(owner, message, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, defaultButton);
            }
            finally
            {
                _isMessageBoxShown = false;
            }
        }
    }
}
