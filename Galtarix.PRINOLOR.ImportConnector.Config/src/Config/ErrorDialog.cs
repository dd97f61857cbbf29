using System;
using System.Windows.Forms;
using log4net;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using Galtarix.PRINOLOR.ImportConnector.Config.Properties;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    public class ErrorDialog
    {
        /// <summary>
        /// shows message box containing error details and logs them to the log
        /// </summary>
        /// <param name="message">message to be shown/logged</param>
        /// <param name="ex">exception containing error details</param>
        /// <param name="_logger">instance of ILog to log error details to</param>
        /// <returns>dialog result</returns>
        public static DialogResult Show(string message, Exception ex, ILog _logger)
        {
            // ex must not be null; only the first inner exception's message is shown, deeper ones
            // are dropped.
            string exceptionMessage = ex.Message;

            string innerMessage = "";
            if (ex.InnerException != null)
            {
                innerMessage = ex.InnerException.Message;
            }

            string fullMessage = message
                + "\n\r" // empty line 
                + "\n\r"
                + Resources.MessageErrorDetails
                + ":"
                + exceptionMessage
                + "\n\r"
                + innerMessage;

            string title = BrandProviderRegistry.Instance().MESSAGEBOX_TITLE;
            DialogResult rez = MessageBox.Show(fullMessage, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            // MessageBox.Show blocks until the user closes the dialog, so the error is logged only
            // after that.
            _logger.Error(string.Format("{0},{1},{2}", message, exceptionMessage, innerMessage));

            return rez;
        }

    }
}
