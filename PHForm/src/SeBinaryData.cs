using System;

namespace PHForm
{
    /// <summary>
    /// One line of a saved data file, as BinaryFile writes and reads it.
    /// </summary>
    [Serializable]
    public class SeBinaryData
    {
        public string str;

        public SeBinaryData(string str)
        {
            this.str = str;
        }
    }
}
