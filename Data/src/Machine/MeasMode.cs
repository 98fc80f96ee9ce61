/*
 * Measurement modes as fixed integer codes, with Machine at zero and the others numbered one to
 * eleven.
 */
namespace Data.Machine
{
    public enum MeasMode
    {
        Machine = 0,
        PH = 1,
        MV = 2,     
        ORP = 3,
        Ion = 4,
        COND = 5,
        Sali = 6,
        Resi = 7,
        Tds = 8,
        DO = 9,
        SO = 10,
        O2 = 11
    }
}
