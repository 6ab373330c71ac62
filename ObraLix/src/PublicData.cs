/*
 * Declares the integer-backed enums that frmVisitGroup converts to and from the specialty and
 * FullTime columns; -1 marks Empty in both.
 */
using System.Windows.Forms;
using System.IO.Compression;

namespace ObraLix
{
    public enum EDoctorTime
    {
        PartTime = 0,
        FullTimeAcademic = 1,
        FullTimeGeographic = 2,
        Empty = -1,
    }

    public enum ESpecialty
    {
        Psychiatrist = 5,
        Lecturer = 4,
        SuperSpecialist = 3,
        Fellowship = 2,
        Specialist = 1,
        Empty = -1,
        General = 0
    }
}
