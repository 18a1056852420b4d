/*
 * Holds three audio-recording enums: the output format, manual or automatic UI, and the recorder's
 * status. None, Manul and Default are each zero, so these are the values of an unset field.
 */
namespace prilalix.Common.Controls
{
    public enum AudioRecordFormat
    {
        None,
        Aac,
        Amr
    }

    public enum AudioRecordFormUI
    {
        Manul,
        Auto
    }

    public enum AudioRecordStatus
    {
        Default,
        Started,
        Recording,
        Canceling,
        Stopped
    }
}
