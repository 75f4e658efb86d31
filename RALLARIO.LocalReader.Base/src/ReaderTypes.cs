/*
 * Nine values numbered implicitly from zero in declared order, so reordering them changes their
 * numbers.
 */
namespace RALLARIO.LocalReader.Base
{
    public enum ReaderTypes
    {
        Access7C2_TCP,
        Access7C2_COM,
        PCSC,
        APSLAN,
        R1U,
        MREM21,
        UB2100,
        OCR31x,
        LS2208
    }
}
