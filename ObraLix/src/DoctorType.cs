/*
 * Holds a doctor's specialty, working-time kind, degree title and base degree code; the title
 * defaults to empty and the code to zero when omitted.
 */
using System;

namespace ObraLix
{
    class DoctorType
    {
        public ESpecialty specialty;
        public EDoctorTime doctorTime;
        public String degreeTitle;
        public int baseDegreeCode;

        public DoctorType(ESpecialty specialty, EDoctorTime doctorTime, String degreeTitle="",int baseDegreeCode=0)
        {
            this.specialty = specialty;
            this.doctorTime = doctorTime;
            this.degreeTitle = degreeTitle;
            this.baseDegreeCode = baseDegreeCode;
        }
    }
}
