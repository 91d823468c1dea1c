namespace ValdaLor.Controls
{
    /// <summary>
    /// How a MessageBoxFa was closed. None, the default, means no button closed it.
    /// </summary>
    public enum MBFDialogResult
    {
        None,
        OK,
        Cancel,
        Abort,
        Retry,
        Ignore,
        Yes,
        No
    }

    public enum MessageBoxFaButtons
    {
        OK,
        OKCancel,
        AbortRetryIgnore,
        YesNoCancel,
        YesNo,
        RetryCancel
    }

    public enum MessageBoxFaIcon
    {
        None,
        Asterisk,
        Error,
        Exclamation,
        Hand,
        Information,
        Question,
        Stop,
        Warning
    }

    public enum MessageBoxFaDefaultButton
    {
        Button1,
        Button2,
        Button3
    }
}
