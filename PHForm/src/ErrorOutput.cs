/*
 * Maps a numeric error code to a localized message from the resources for display in message
 * boxes. Positive codes 10 to 13 and negative codes from -12 to -49 each have a message, and any
 * other value falls back to the general communication error.
 */
using PHForm.Properties;

// ReSharper disable once CheckNamespace
namespace PHForm
{
    public static class ErrorOutput
    {
        /// <summary>
        /// Some codes share one message: 11 and -12 both give the invalid-command text, while 12
        /// and -12 differ.
        /// </summary>
        public static string ErrCode(int erCode)
        {
            string errMessage = null;

            switch (erCode)
            {
                case 10:
                    errMessage = Resources.ComError;
                    break;
                case 11:
                    errMessage = Resources.InvalidCommand;
                    break;
                case 12:
                    errMessage = Resources.ComFailed;
                    break;
                case 13:
                    errMessage = Resources.InvalidSettings;
                    break;
                // Negative codes are grouped by tens: -1x for command and connection states, -21
                // for device, -3x for port and communication, -4x for settings, data and file
                // results.
                case -12:
                    errMessage = Resources.InvalidCommand;
                    break;
                case -13:
                    errMessage = Resources.Disconnected;
                    break;
                case (-21):
                    errMessage = Resources.NotDevice;
                    break;
                case (-31):
                    errMessage = Resources.ComTimeout;
                    break;
                case (-32):
                    errMessage = Resources.ComFailure;
                    break;
                case (-33):
                    errMessage = Resources.PortNotOpen;
                    break;
                case (-34):
                    errMessage = Resources.PortOpenFailure;
                    break;
                case (-35):
                    errMessage = Resources.ReStart;
                    break;
                case (-41):
                    errMessage = Resources.ComSetRequ;
                    break;
                case (-42):
                    errMessage = Resources.NotSupported;
                    break;
                case (-43):
                    errMessage = Resources.DifferentModel;
                    break;
                case (-44):
                    errMessage = Resources.SetChannels;
                    break;
                case (-45):
                    errMessage = Resources.LimitNumber;
                    break;
                case -46:
                    errMessage = Resources.NoDataStored;
                    break;
                case (-47):
                    errMessage = Resources.RestartOutofConnection;
                    break;
                case (-48):
                    errMessage = Resources.FileSaveFailed;
                    break;
                case (-49):
                    errMessage = Resources.DataLoadFailed;
                    break;
                // Unlisted codes get the same message as code 10.
                default:
                    errMessage = Resources.ComError;
                    break;
            }

            return errMessage;
        }
    }
}
