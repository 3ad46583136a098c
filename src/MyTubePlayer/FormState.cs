namespace MyTubePlayer
{
    /// <summary>
    /// The steps of the send-to-cell dialog: the phone is validated once, then videos are sent.
    /// </summary>
    public enum FormState
    {
        Needvalidation,
        ValidationCodeSent,
        ValidationDone,
        SendingInProgress
    }
}
