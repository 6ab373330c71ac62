/*
 * Declares a public class whose only member is a parameterless constructor that does nothing.
 */
namespace Dentist
{
    using DordeRa;
    using BralaTix;


    public class PatientFile
    {
        public PatientFile()
        {
        }
    }
}
