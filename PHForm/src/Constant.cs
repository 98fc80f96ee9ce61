namespace PHForm
{
    /// <summary>
    /// Result codes and retry counts shared by the communication code. The positive codes are
    /// CheckResponse.CheckError results (10 + the meter's ER number), the negative ones are
    /// shown by ErrorOutput.ErrCode.
    /// </summary>
    public static class Constant
    {
        public const int SUCCESS = 0;
        public const int NO_ERROR = 0;
        public const int FAILURE = 1;

        public const int INVALID_COMMAND = 11;      // ER,1
        public const int DIFFERENT_MODEL = 14;      // ER,4
        public const int DIFFERENT_ID = 15;         // ER,5

        public const int DIFFERENT_DEVICE = -43;
        public const int INVALID_POSITION = -42;
        public const int GARBLED_MESSAGE = -32;

        public const int NUM_OF_DIFF_IDS = 2;
        public const int NUM_OF_RETRY_SHORT = 3;
        public const int NUM_OF_RETRY_LONG = 3;
    }
}
