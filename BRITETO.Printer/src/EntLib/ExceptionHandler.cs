using System;
using System.Windows.Forms;

namespace BRITETO.EntLib
{
    public enum ExceptionAction
    {
        ErrorMsgBox
    }

    /// <summary>
    /// An error to report: the exception, the text shown to the user and what to do with it.
    /// </summary>
    public class ExceptionData
    {
        public Exception Exception { get; private set; }
        public string Message { get; private set; }
        public ExceptionAction Action { get; private set; }

        public ExceptionData(Exception exception, string message, ExceptionAction action)
        {
            Exception = exception;
            Message = message;
            Action = action;
        }
    }

    /// <summary>
    /// Reports errors to the user. Every error ends in a message box.
    /// </summary>
    public class ExceptionHandler
    {
        public void ProcessException(object sender, Exception ex)
        {
            ProcessException(sender, new ExceptionData(ex, ex.Message, ExceptionAction.ErrorMsgBox));
        }

        public virtual void ProcessException(object sender, ExceptionData data)
        {
            if (data.Action == ExceptionAction.ErrorMsgBox)
            {
                MessageBox.Show(data.Message, BRITETO.Printer.MyResources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}

namespace BRITETO.ProvideBase
{
    using BRITETO.EntLib;

    public static class CurrentProvider
    {
        public static ExceptionHandler ExceptionHandler { get; set; } = new ExceptionHandler();
    }
}
