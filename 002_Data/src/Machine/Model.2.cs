namespace Data.Machine
{
    /// <summary>
    /// Numeric values identify models. Add new ones at the end without renumbering.
    /// </summary>
    public enum Model
    {
        F72 = 0,
        F73 = 1,
        F74 = 2,
        F75 = 3,
        DS72 = 4,
        F71 = 5,
        F72BW = 6,
        F74BW = 7,
        DS71 = 8,
        Er = 9,
        D72 = 10,
        D73 = 11,
        D74 = 12,
        D75 = 13,
        ES71 = 14,
        OM71 = 15,
        F72G = 16,
        F73G = 17,
        F74G = 18,
        F75G = 19,
        DS72G = 20,
        PH1100 = 21,
        PH1200 = 22,
        PH1300 = 23,
        PC1100 = 24,
        EC1100 = 25,
        PH120 = 26,
        PH130 = 27,
        PD110 = 28,
        DO120 = 29,
        PC110 = 30,
        EC120 = 31
    }
}
