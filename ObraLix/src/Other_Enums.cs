/*
 * Declares four enums of fixed choices; their members take the values 0, 1, 2 in declaration
 * order, so reordering them changes their numeric values.
 */
namespace ObraLix
{
    internal enum SalamatCoverCode
    {
        C09FM00102, C09FM00103
    }

   

    internal enum TaminPrescriptionType
    {
        Normal, Special, NormalAndSpecial
    }

    

    public enum ParamSelectionReason
    {
        Report,
        MontlyPreview,
        PrintCover
    }

    internal enum OutputFileEncoding
    {
        ANSI, UTF8, Unicode
    }
}
